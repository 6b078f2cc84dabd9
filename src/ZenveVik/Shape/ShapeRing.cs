using UnityEngine;

namespace ZenveVik.Shape
{
    /// <summary>
    /// A band around Offset from the data's inner radius out to Range, each edge made of
    /// Smoothness points.
    /// </summary>
    public class ShapeRing : Shape
    {
        private readonly float innerRadius;

        public ShapeRing(IShapeRing data)
        {
            innerRadius = data.GetInnerRadius();
            Offset = data.GetOffset();
            Range = data.GetOuterRadius();
        }

        public static bool InArea(IShapeRing data, Vector3 center, Vector3 lookAt, Vector3 p)
        {
            float distance = ShapeMath.Local(data.GetOffset(), center, lookAt, p, out Vector3 direction).magnitude;
            return distance >= data.GetInnerRadius() && distance <= data.GetOuterRadius();
        }

        /// <summary>
        /// Vertex 2i is on the inner edge and 2i + 1 on the outer one; each segment is two
        /// triangles.
        /// </summary>
        protected override ShapeGeometry GetGeometry()
        {
            int n = Smoothness;
            Vector3[] inner = ShapeMath.Circle(Offset, innerRadius, n);
            Vector3[] outer = ShapeMath.Circle(Offset, Range, n);
            ShapeGeometry geometry = new ShapeGeometry(2 * n, 6 * n);
            for (int i = 0; i < n; i++)
            {
                geometry.vertices[2 * i] = inner[i];
                geometry.vertices[2 * i + 1] = outer[i];
                int next = (i + 1) % n;
                int[] quad = { 2 * i, 2 * i + 1, 2 * next + 1, 2 * i, 2 * next + 1, 2 * next };
                quad.CopyTo(geometry.triangles, 6 * i);
            }
            ShapeMath.Paint(geometry, Offset);
            return geometry;
        }

        public override Ray[] GetRays(Transform tr)
        {
            return ShapeMath.Rays(tr, Offset, ShapeMath.Circle(Offset, Range, Smoothness));
        }
    }
}
