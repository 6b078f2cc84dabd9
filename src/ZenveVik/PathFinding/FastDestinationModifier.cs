using System.Collections.Generic;
using Pathfinding;
using UnityEngine;

namespace ZenveVik.PathFinding
{
    /// <summary>
    /// Cuts vectorPath points, and their nodes in path, between each point and the farthest later
    /// point with a clear line to it.
    /// </summary>
    [System.Serializable]
    [RequireComponent(typeof(Seeker))]
    public class FastDestinationModifier : MonoModifier
    {
        public FastDestinationModifier() { }

        /// <summary>
        /// A* runs lower Order modifiers first, so this runs after SimplifierModifier (Order 1).
        /// </summary>
        public override int Order { get { return 15; } }

        public override void Apply(Path p)
        {
            if (p == null || p.vectorPath == null || p.vectorPath.Count <= 2) return;

            for (int i = 0; i < p.vectorPath.Count - 1; ++i)
            {
                NNInfo from = new NNInfo(new NNInfoInternal(p.path[i]));

                // Scanning from the end lets the farthest clear point win. For example, i=0 with
                // j=4 clear removes points 1 to 3.
                for (int j = p.vectorPath.Count - 1; j > i + 1; --j)
                {
                    NNInfo to = new NNInfo(new NNInfoInternal(p.path[j]));
                    List<GraphNode> nodes = PathFinding.RaycastLine(to, from);
                    if (nodes == null) continue;

                    int index = i + 1;
                    p.vectorPath.RemoveRange(index, j - i - 1);
                    p.path.RemoveRange(index, j - i - 1);
                    break;
                }
            }
        }
    }
}
