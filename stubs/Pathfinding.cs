// Stand-in for the A* pathfinding library (Pathfinding): a small working grid graph. A run builds a
// GridGraph (square cells on the XZ plane, node centres at (x + 0.5, 0, z + 0.5) times the cell
// size) and makes it the active one; Linecast lists the nodes that a straight line crosses.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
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
        public static GridGraph active;
        public readonly int width;
        public readonly int depth;
        public readonly float nodeSize;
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
        /// returns true when one of them is not walkable. A diagonal step also crosses the cell
        /// beside it, so a line never slips between two blocked corners.
        /// </summary>
        public bool Linecast(Vector3 from, Vector3 to, List<GraphNode> trace)
        {
            int x = (int)MathF.Floor(from.x / nodeSize), z = (int)MathF.Floor(from.z / nodeSize);
            int endX = (int)MathF.Floor(to.x / nodeSize), endZ = (int)MathF.Floor(to.z / nodeSize);
            int dx = Math.Abs(endX - x), dz = Math.Abs(endZ - z);
            int stepX = Math.Sign(endX - x), stepZ = Math.Sign(endZ - z);
            int error = dx - dz;
            bool blocked = Visit(x, z, trace);
            while (x != endX || z != endZ)
            {
                int doubled = 2 * error;
                bool moveX = doubled > -dz, moveZ = doubled < dx;
                if (moveX && moveZ)
                    blocked |= Visit(x + stepX, z, trace);
                if (moveX)
                {
                    error -= dz;
                    x += stepX;
                }
                if (moveZ)
                {
                    error += dx;
                    z += stepZ;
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
