/*
 * Builds a sector from IShapeCone data. Its outline runs from the left edge across the arc and is
 * fanned unclosed from the tip, so the two straight sides come from the end triangles. InArea
 * checks the same sector for a world point: first the distance, then the angle off the facing
 * direction.
 */
using UnityEngine;

namespace ZenveVik.Shape
{
    /// <summary>
    /// A slice of a disc with its tip at Offset, opening toward +Z over the data's angle, of radius
    /// Range, its arc made of Smoothness segments.
    /// </summary>
    public class ShapeCone : Shape
    {
        private readonly float angle;

        public ShapeCone(IShapeCone data)
        {
            angle = data.GetAngle();
            Offset = data.GetOffset();
            Range = data.GetRadius();
        }

        public static bool InArea(IShapeCone data, Vector3 center, Vector3 lookAt, Vector3 p)
        {
            Vector3 d = ShapeMath.Local(data.GetOffset(), center, lookAt, p, out Vector3 direction);
            if (d.magnitude > data.GetRadius())
                return false;
            // A point at the tip has no direction, so it counts as inside before normalizing.
            if (d.magnitude < 0.0001f)
                return true;
            // The clamp keeps rounding past ±1 from making Acos return NaN.
            float cos = Mathf.Clamp(Vector3.Dot(d.normalized, direction), -1, 1);
            return Mathf.Acos(cos) * Mathf.Rad2Deg <= data.GetAngle() / 2;
        }

        protected override ShapeGeometry GetGeometry()
        {
            return ShapeMath.Fan(Offset, GetOutline(), false);
        }

        public override Ray[] GetRays(Transform tr)
        {
            return ShapeMath.Rays(tr, Offset, GetOutline());
        }

        private Vector3[] GetOutline()
        {
            // Smoothness segments need Smoothness + 1 points. With angle 90 and Smoothness 4, they
            // sit at -45, -22.5, 0, 22.5 and 45 degrees from +Z.
            Vector3[] outline = new Vector3[Smoothness + 1];
            for (int i = 0; i <= Smoothness; i++)
                outline[i] = ShapeMath.Point(Offset, -angle / 2 + angle * i / Smoothness, Range);
            return outline;
        }
    }
}
