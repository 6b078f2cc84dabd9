/*
 * Simplifies a path by dropping points that a later point can see past, keeping vectorPath and
 * path index-aligned throughout. Both lists are reversed, walked greedily from the former
 * destination end, and then reversed back, so callers get the original direction.
 */
using System.Collections.Generic;
using Pathfinding;
using UnityEngine;

namespace ZenveVik.PathFinding
{
    [System.Serializable]
    [RequireComponent(typeof(Seeker))]
    public class SimplifierModifier : MonoModifier
    {
        public SimplifierModifier() { }

        /// <summary>
        /// Order 1 is lower than FastDestinationModifier's 15, which places this modifier earlier
        /// in the Seeker's ascending modifier order.
        /// </summary>
        public override int Order { get { return 1; } }

        public override void Apply(Path p)
        {
            if (p == null || p.vectorPath == null || p.vectorPath.Count <= 2) return;

            // The logging in this method runs only when the first point falls inside the fixed x/z
            // window tested here.
            Vector3 debugPosition = p.vectorPath[0];
            if (debugPosition.x > -64.2f && debugPosition.x < -64f
                && debugPosition.z > 49.2f && debugPosition.z < 49.4f)
            {
                Debug.Log("Simplifier: Points " + p.vectorPath.Count);
                foreach (Vector3 o in p.vectorPath)
                {
                    Debug.Log(o);
                }
            }

            p.vectorPath.Reverse();
            p.path.Reverse();
            for (int i = 0; i < p.vectorPath.Count - 2; ++i)
            {
                NNInfo from = new NNInfo(new NNInfoInternal(p.path[i]));
                // jReset counts the consecutive later points, starting at i+1, whose RaycastLine
                // toward point i is non-null. The first null result stops the scan.
                int jReset = 0;

                for (int j = i + 1; j < p.vectorPath.Count; ++j)
                {
                    NNInfo to = new NNInfo(new NNInfoInternal(p.path[j]));
                    List<GraphNode> nodes = PathFinding.RaycastLine(to, from);
                    if (debugPosition.x > -64.2f && debugPosition.x < -64f
                        && debugPosition.z > 49.2f && debugPosition.z < 49.4f)
                    {
                        Debug.Log("Simplifier: RaycastLine " + to.position + " " + from.position + " " + nodes);
                    }
                    if (nodes == null) break;
                    jReset += 1;
                }

                if (jReset != 0)
                {
                    // Keeps the farthest point of that run and removes the ones before it. With
                    // i=0, hits at j=1, 2 and 3, and null at j=4, jReset is 3, so indices 1 and 2
                    // go and old point 3 becomes index 1.
                    p.vectorPath.RemoveRange(i + 1, jReset - 1);
                    p.path.RemoveRange(i + 1, jReset - 1);
                }
            }
            // Restores the original start-to-destination order for both lists.
            p.vectorPath.Reverse();
            p.path.Reverse();

            if (debugPosition.x > -64.2f && debugPosition.x < -64f
                && debugPosition.z > 49.2f && debugPosition.z < 49.4f)
            {
                Debug.Log("Simplifier: Points " + p.vectorPath.Count);
                foreach (Vector3 o in p.vectorPath)
                {
                    Debug.Log(o);
                }
            }
        }
    }
}
