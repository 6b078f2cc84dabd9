/*
 * Builds a disc from IShapeCircle data or from explicit values. GetGeometry and GetRays take the
 * same outline from ShapeMath.Circle, and the static InArea tests a world point against the data
 * alone.
 */
using UnityEngine;

namespace ZenveVik.Shape
{
    /// <summary>
    /// A disc of radius Range around Offset, outlined by Smoothness points.
    /// </summary>
    public class ShapeCircle : Shape
    {
        public ShapeCircle(IShapeCircle data) : this(data.GetOffset(), data.GetRadius(), 24)
        {
        }

        public ShapeCircle(Vector3 offset, float radius, int smoothness)
        {
            Offset = offset;
            Range = radius;
            Smoothness = smoothness;
        }

        public static bool InArea(IShapeCircle data, Vector3 center, Vector3 lookAt, Vector3 p)
        {
            // Local drops height and shifts to the turned offset. For example, with radius 2,
            // center and offset zero, p (1, 5, 1) gives about 1.41, which is inside.
            return ShapeMath.Local(data.GetOffset(), center, lookAt, p, out Vector3 direction).magnitude <= data.GetRadius();
        }

        protected override ShapeGeometry GetGeometry()
        {
            return ShapeMath.Fan(Offset, ShapeMath.Circle(Offset, Range, Smoothness), true);
        }

        public override Ray[] GetRays(Transform tr)
        {
            return ShapeMath.Rays(tr, Offset, ShapeMath.Circle(Offset, Range, Smoothness));
        }
    }
}
