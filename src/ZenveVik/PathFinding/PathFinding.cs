using System.Collections.Generic;
using Pathfinding;

namespace ZenveVik.PathFinding
{
    public static class PathFinding
    {
        /// <summary>
        /// Casts a straight line on the active grid graph and returns the nodes it crosses, from
        /// from to to, or null when a node that is not walkable blocks it.
        /// </summary>
        public static List<GraphNode> RaycastLine(NNInfo to, NNInfo from)
        {
            List<GraphNode> nodes = new List<GraphNode>();
            GraphHitInfo hit;
            if (AstarPath.active.data.gridGraph.Linecast(from.position, to.position, from.node, out hit, nodes))
                return null;
            return nodes;
        }
    }
}
