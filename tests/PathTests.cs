/*
 * Tests of path modifiers and line raycasts on a 10 by 10 grid walled at x 5 from z 0 to 6. A path
 * is built straight from listed cells, each node added with its position, a modifier is applied,
 * and both the point list and the node list are compared, so they must stay the same length and
 * paired. The raycast takes the target first and the start second.
 */
using System.Collections.Generic;
using System.Linq;
using Pathfinding;
using UnityEngine;
using Xunit;
using ZenveVik.PathFinding;

namespace Tests
{
    public class PathTests : SceneTest
    {
        /// <summary>
        /// From (2,2) up the near side to (4,7), over the wall's top at (5,6) through row 7, and
        /// down the far side to (8,2).
        /// </summary>
        private static readonly int[,] aroundTheWall =
        {
            { 2, 2 }, { 3, 3 }, { 4, 4 }, { 4, 5 }, { 4, 6 }, { 4, 7 }, { 5, 7 }, { 6, 7 }, { 6, 6 }, { 7, 5 }, { 8, 4 }, { 8, 3 }, { 8, 2 }
        };

        /// <summary>
        /// A 10 by 10 grid with a wall at x 5 from z 0 to 6, made the active pathfinder's graph.
        /// </summary>
        private static GridGraph WalledGrid()
        {
            GridGraph grid = new GridGraph(10, 10);
            for (int z = 0; z <= 6; z++)
                grid.GetNode(5, z).Walkable = false;
            AstarPath.active = new GameObject("A*").AddComponent<AstarPath>();
            AstarPath.active.data.gridGraph = grid;
            return grid;
        }

        /// <summary>
        /// Adds each node and its position together, so index i of path and vectorPath always name
        /// the same cell.
        /// </summary>
        private static Path PathThrough(GridGraph grid, int[,] cells)
        {
            Path path = new Path();
            for (int i = 0; i < cells.GetLength(0); i++)
            {
                GraphNode node = grid.GetNode(cells[i, 0], cells[i, 1]);
                path.path.Add(node);
                path.vectorPath.Add(node.position);
            }
            return path;
        }

        /// <summary>
        /// Applies the modifier, on a seeker's object as the pathfinder runs it, to a path around the
        /// wall's end; it keeps the ends and the two corners beside the wall's end, each point paired
        /// with its node.
        /// </summary>
        private static void AssertShortensAroundTheWall<T>() where T : MonoModifier
        {
            GridGraph grid = WalledGrid();
            Path path = PathThrough(grid, aroundTheWall);
            new GameObject("Seeker").AddComponent<T>().Apply(path);
            Path expected = PathThrough(grid, new[,] { { 2, 2 }, { 4, 7 }, { 6, 7 }, { 8, 2 } });
            Assert.Equal(expected.vectorPath, path.vectorPath);
            Assert.Equal(expected.path, path.path);
        }

        [Fact]
        public void SimplifierKeepsTheEndsAndACornerThatSeesBoth()
        {
            AssertShortensAroundTheWall<SimplifierModifier>();
        }

        [Fact]
        public void FastDestinationKeepsItsNodesPairedAndNeverCutsTheWall()
        {
            AssertShortensAroundTheWall<FastDestinationModifier>();
        }

        /// <summary>
        /// A straight run along z 8 crosses no wall, so either modifier reduces it to its two ends
        /// whatever the order; a two-point path has nothing to drop; a null path must pass through
        /// without throwing.
        /// </summary>
        [Fact]
        public void ShortPathsAreLeftAndOpenGroundBecomesOneLineInModifierOrder()
        {
            GridGraph grid = WalledGrid();
            Path straight = PathThrough(grid, new[,] { { 0, 8 }, { 1, 8 }, { 2, 8 }, { 3, 8 }, { 4, 8 } });
            new SimplifierModifier().Apply(straight);
            new FastDestinationModifier().Apply(straight);
            Assert.Equal(new[] { grid.GetNode(0, 8).position, grid.GetNode(4, 8).position }, straight.vectorPath);

            Path two = PathThrough(grid, new[,] { { 0, 0 }, { 9, 9 } });
            new FastDestinationModifier().Apply(two);
            new SimplifierModifier().Apply(two);
            Assert.Equal(2, two.vectorPath.Count);
            new FastDestinationModifier().Apply(null);
        }

        [Fact]
        public void RaycastLineListsTheCrossedNodesOrNullWhenBlocked()
        {
            GridGraph grid = WalledGrid();
            NNInfo from = new NNInfo(new NNInfoInternal(grid.GetNode(1, 8)));
            NNInfo to = new NNInfo(new NNInfoInternal(grid.GetNode(8, 8)));
            // Target first, start second; the nodes come back from the start, x 1 to 8 along z 8,
            // both ends included.
            List<GraphNode> nodes = PathFinding.RaycastLine(to, from);
            Assert.Equal(Enumerable.Range(1, 8).Select(x => grid.GetNode(x, 8)), nodes);

            NNInfo behindTheWall = new NNInfo(new NNInfoInternal(grid.GetNode(8, 2)));
            // From (2,2) to (8,2) the line crosses the wall, so there is no list.
            Assert.Null(PathFinding.RaycastLine(behindTheWall, new NNInfo(new NNInfoInternal(grid.GetNode(2, 2)))));

            // From (4.5, 8.5) to (7.5, 5.5), the line touches the wall's top cell only at its corner.
            NNInfo pastTheCorner = new NNInfo(new NNInfoInternal(grid.GetNode(7, 5)));
            // Touching a blocked cell only at its corner still counts as blocked.
            Assert.Null(PathFinding.RaycastLine(pastTheCorner, new NNInfo(new NNInfoInternal(grid.GetNode(4, 8)))));
        }
    }
}
