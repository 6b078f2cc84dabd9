// Stand-in for the A* pathfinding library (Pathfinding): a small working grid graph. A run builds a
// GridGraph (square cells on the XZ plane, node centres at (x + 0.5, 0, z + 0.5) times the cell
// size) and hands it to AstarPath.active's data; Linecast lists the nodes that a straight line
// crosses.
using System;
using System.Collections.Generic;
using Pathfinding;
using UnityEngine;

/// <summary>
/// The scene's pathfinder; its data holds the grid graph.
/// </summary>
public class AstarPath : MonoBehaviour
{
    public static AstarPath active;
    public AstarData data = new AstarData();
}

namespace Pathfinding
{
    public class AstarData
    {
        public GridGraph gridGraph;
    }

    /// <summary>
    /// What a line cast hit; the stand-in fills nothing in it.
    /// </summary>
    public struct GraphHitInfo
    {
    }

    public class GraphNode
    {
        public Vector3 position;
        public bool Walkable = true;
    }

    public class Path
    {
        public List<Vector3> vectorPath = new List<Vector3>();
        public List<GraphNode> path = new List<GraphNode>();
    }

    public struct NNInfoInternal
    {
        public GraphNode node;

        public NNInfoInternal(GraphNode node)
        {
            this.node = node;
        }
    }

    public struct NNInfo
    {
        public GraphNode node;
        public Vector3 position;

        public NNInfo(NNInfoInternal internalInfo)
        {
            node = internalInfo.node;
            position = node.position;
        }
    }

    public class Seeker : MonoBehaviour
    {
    }

    public abstract class MonoModifier : MonoBehaviour
    {
        /// <summary>
        /// Modifiers run in increasing order.
        /// </summary>
        public abstract int Order { get; }

        public abstract void Apply(Path path);
    }

    public class GridGraph
    {
        private readonly int width;
        private readonly int depth;
        private readonly float nodeSize;
        private readonly GraphNode[] nodes;

        public GridGraph(int width, int depth, float nodeSize = 1f)
        {
            this.width = width;
            this.depth = depth;
            this.nodeSize = nodeSize;
            nodes = new GraphNode[width * depth];
            for (int z = 0; z < depth; z++)
            {
                for (int x = 0; x < width; x++)
                    nodes[z * width + x] = new GraphNode { position = new Vector3((x + 0.5f) * nodeSize, 0, (z + 0.5f) * nodeSize) };
            }
        }

        public GraphNode GetNode(int x, int z)
        {
            return nodes[z * width + x];
        }

        /// <summary>
        /// Adds to trace the nodes that the line from one point to the other crosses, in order, and
        /// returns true when one of them is not walkable. Where the line passes through a corner,
        /// both cells beside it count as crossed, so it never slips between two blocked cells. The
        /// hint node is not needed: the cells come from the points.
        /// </summary>
        public bool Linecast(Vector3 from, Vector3 to, GraphNode hint, out GraphHitInfo hit, List<GraphNode> trace)
        {
            hit = new GraphHitInfo();
            float fromX = from.x / nodeSize, fromZ = from.z / nodeSize;
            float dx = to.x / nodeSize - fromX, dz = to.z / nodeSize - fromZ;
            int x = (int)MathF.Floor(fromX), z = (int)MathF.Floor(fromZ);
            int endX = (int)MathF.Floor(to.x / nodeSize), endZ = (int)MathF.Floor(to.z / nodeSize);
            int stepX = Math.Sign(dx), stepZ = Math.Sign(dz);
            // The part of the line, from 0 to 1, at which it next crosses a cell's side in x and in z.
            float nextX = stepX > 0 ? (x + 1 - fromX) / dx : stepX < 0 ? (fromX - x) / -dx : float.MaxValue;
            float nextZ = stepZ > 0 ? (z + 1 - fromZ) / dz : stepZ < 0 ? (fromZ - z) / -dz : float.MaxValue;
            bool blocked = Visit(x, z, trace);
            while (x != endX || z != endZ)
            {
                bool moveX = z == endZ || (x != endX && nextX <= nextZ + 1e-5f);
                bool moveZ = x == endX || (z != endZ && nextZ <= nextX + 1e-5f);
                if (moveX && moveZ)
                    blocked |= Visit(x + stepX, z, trace) | Visit(x, z + stepZ, trace);
                if (moveX)
                {
                    x += stepX;
                    nextX += 1 / Math.Abs(dx);
                }
                if (moveZ)
                {
                    z += stepZ;
                    nextZ += 1 / Math.Abs(dz);
                }
                blocked |= Visit(x, z, trace);
            }
            return blocked;
        }

        private bool Visit(int x, int z, List<GraphNode> trace)
        {
            if (x < 0 || z < 0 || x >= width || z >= depth)
                return true;
            GraphNode node = GetNode(x, z);
            trace.Add(node);
            return node.Walkable == false;
        }
    }
}
