/*
 * Builds separate squares, one per cell. GetCorners places each cell at Offset plus its
 * coordinates times the cell size and lists four corners, which feed both the mesh and the rays.
 * Neighbouring cells share no vertices, so each square keeps its own corners and uvs.
 */
using UnityEngine;

namespace ZenveVik.Shape
{
    /// <summary>
    /// The data's cells around Offset, each a square of side Range, two triangles a cell.
    /// </summary>
    public class ShapeGrid : Shape
    {
        private readonly Vector3[] cells;

        public ShapeGrid(IShapeGrid data)
        {
            cells = data.GetCells();
            Offset = data.GetOffset();
            Range = data.GetCellSize();
        }

        protected override ShapeGeometry GetGeometry()
        {
            ShapeGeometry geometry = new ShapeGeometry(4 * cells.Length, 6 * cells.Length);
            Vector3[] corners = GetCorners();
            corners.CopyTo(geometry.vertices, 0);
            for (int i = 0; i < cells.Length; i++)
            {
                // Cell i owns vertices 4i to 4i+3 in the order -x-z, -x+z, +x+z, +x-z, and is
                // split along the diagonal from 4i to 4i+2.
                int[] quad = { 4 * i, 4 * i + 1, 4 * i + 2, 4 * i, 4 * i + 2, 4 * i + 3 };
                quad.CopyTo(geometry.triangles, 6 * i);
            }
            ShapeMath.Paint(geometry, Offset);
            return geometry;
        }

        public override Ray[] GetRays(Transform tr)
        {
            return ShapeMath.Rays(tr, Offset, GetCorners());
        }

        private Vector3[] GetCorners()
        {
            float half = Range / 2;
            Vector3[] corners = new Vector3[4 * cells.Length];
            for (int i = 0; i < cells.Length; i++)
            {
                // For example, offset zero, size 2 and cell (1, 0, -1) give center (2, 0, -2) and
                // corners from (1, 0, -3) to (3, 0, -1).
                Vector3 c = Offset + cells[i] * Range;
                corners[4 * i] = c + new Vector3(-half, 0, -half);
                corners[4 * i + 1] = c + new Vector3(-half, 0, half);
                corners[4 * i + 2] = c + new Vector3(half, 0, half);
                corners[4 * i + 3] = c + new Vector3(half, 0, -half);
            }
            return corners;
        }
    }
}
