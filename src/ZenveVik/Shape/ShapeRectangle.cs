/*
 * Builds a rectangle from IShapeRectangle data. Both the outline and InArea start it at Offset,
 * run it forward by the length and centre the width across. The mesh fans four closed triangles
 * from the middle, Range / 2 ahead of Offset, and the rays leave from that same middle.
 */
using UnityEngine;

namespace ZenveVik.Shape
{
    /// <summary>
    /// A rectangle of the data's width that starts at Offset and runs Range along +Z.
    /// </summary>
    public class ShapeRectangle : Shape
    {
        private readonly float width;

        public ShapeRectangle(IShapeRectangle data)
        {
            width = data.GetWidth();
            Offset = data.GetOffset();
            Range = data.GetLength();
        }

        public static bool InArea(IShapeRectangle data, Vector3 center, Vector3 lookAt, Vector3 p)
        {
            Vector3 d = ShapeMath.Local(data.GetOffset(), center, lookAt, p, out Vector3 direction);
            // along is the distance in front of the shifted start and across is the sideways
            // distance. For example, with length 4 and width 2, a point 3 ahead and 1.5 aside
            // fails, because 1.5 exceeds the half width of 1.
            float along = Vector3.Dot(d, direction);
            float across = Vector3.Dot(d, new Vector3(direction.z, 0, -direction.x));
            return along >= 0 && along <= data.GetLength() && Mathf.Abs(across) <= data.GetWidth() / 2;
        }

        protected override ShapeGeometry GetGeometry()
        {
            return ShapeMath.Fan(Offset + new Vector3(0, 0, Range / 2), GetOutline(), true);
        }

        public override Ray[] GetRays(Transform tr)
        {
            return ShapeMath.Rays(tr, Offset + new Vector3(0, 0, Range / 2), GetOutline());
        }

        private Vector3[] GetOutline()
        {
            return new Vector3[]
            {
                Offset + new Vector3(-width / 2, 0, 0),
                Offset + new Vector3(-width / 2, 0, Range),
                Offset + new Vector3(width / 2, 0, Range),
                Offset + new Vector3(width / 2, 0, 0)
            };
        }
    }
}
