using UnityEngine;

namespace ZenveVik.Shape
{
    /// <summary>
    /// Geometry shared by the shapes: points on the XZ plane, fans of triangles and outline rays.
    /// </summary>
    internal static class ShapeMath
    {
        /// <summary>
        /// The angle is in degrees from +Z toward +X.
        /// </summary>
        public static Vector3 Point(Vector3 center, float angle, float radius)
        {
            return center + new Vector3(Mathf.Sin(angle * Mathf.Deg2Rad), 0, Mathf.Cos(angle * Mathf.Deg2Rad)) * radius;
        }

        /// <summary>
        /// count points evenly around a circle, the first toward +Z.
        /// </summary>
        public static Vector3[] Circle(Vector3 center, float radius, int count)
        {
            Vector3[] points = new Vector3[count];
            for (int i = 0; i < count; i++)
                points[i] = Point(center, 360f * i / count, radius);
            return points;
        }

        public static Vector3 Flat(Vector3 v)
        {
            return new Vector3(v.x, 0, v.z);
        }

        /// <summary>
        /// Triangles from the center to each pair of neighbouring outline points; closed joins the
        /// last point back to the first.
        /// </summary>
        public static ShapeGeometry Fan(Vector3 center, Vector3[] outline, bool closed)
        {
            int count = closed ? outline.Length : outline.Length - 1;
            ShapeGeometry geometry = new ShapeGeometry(outline.Length + 1, 3 * count);
            geometry.vertices[0] = center;
            outline.CopyTo(geometry.vertices, 1);
            for (int i = 0; i < count; i++)
            {
                geometry.triangles[3 * i + 1] = i + 1;
                geometry.triangles[3 * i + 2] = (i + 1) % outline.Length + 1;
            }
            Paint(geometry, center);
            return geometry;
        }

        /// <summary>
        /// Colours every vertex white, maps uvs flat across the shape and gives uvs2 the distance from
        /// the center over the shape's size, from 0 at the center to 1 at the edge.
        /// </summary>
        public static void Paint(ShapeGeometry geometry, Vector3 center)
        {
            float size = 0.0001f;
            foreach (Vector3 v in geometry.vertices)
                size = System.Math.Max(size, Vector3.Distance(Flat(v), Flat(center)));
            for (int i = 0; i < geometry.vertices.Length; i++)
            {
                Vector3 d = Flat(geometry.vertices[i] - center) / size;
                geometry.colors[i] = Color.white;
                geometry.uvs[i] = new Vector2(d.x / 2 + 0.5f, d.z / 2 + 0.5f);
                geometry.uvs2[i] = new Vector2(d.magnitude, 0);
            }
        }

        /// <summary>
        /// Rays from the shape's center, placed at the transform, through each outline point.
        /// </summary>
        public static Ray[] Rays(Transform tr, Vector3 center, Vector3[] outline)
        {
            Ray[] rays = new Ray[outline.Length];
            for (int i = 0; i < outline.Length; i++)
                rays[i] = new Ray(tr.position + center, outline[i] - center);
            return rays;
        }

        /// <summary>
        /// The flat direction from center to lookAt, +Z when they meet, and the point's flat offset
        /// from center plus offset turned with it: offset's z along the direction, its x across it.
        /// </summary>
        public static Vector3 Local(Vector3 offset, Vector3 center, Vector3 lookAt, Vector3 p, out Vector3 direction)
        {
            direction = Flat(lookAt - center).normalized;
            if (direction.magnitude == 0)
                direction = new Vector3(0, 0, 1);
            Vector3 across = new Vector3(direction.z, 0, -direction.x);
            return Flat(p - center - direction * offset.z - across * offset.x);
        }
    }
}
