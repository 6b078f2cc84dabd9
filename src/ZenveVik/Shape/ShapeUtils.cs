/*
 * Reports whether any outline vertex of an area lies inside the shape described by data, placed at
 * center and facing lookAt. Each vertex is tested with the static InArea of circle, cone,
 * rectangle or ring, and the search stops at the first hit. An empty outline, or data matching
 * none of those four, gives false.
 */
using UnityEngine;

namespace ZenveVik.Shape
{
    public static class ShapeUtils
    {
        public static bool InArea(IShape data, Vector3 center, Vector3 lookAt, IShapeArea shapeArea)
        {
            foreach (Vector3 p in shapeArea.GetOutlineVertices())
            {
                IShapeCircle circle = data as IShapeCircle;
                if (circle != null && ShapeCircle.InArea(circle, center, lookAt, p))
                    return true;
                IShapeCone cone = data as IShapeCone;
                if (cone != null && ShapeCone.InArea(cone, center, lookAt, p))
                    return true;
                IShapeRectangle rect = data as IShapeRectangle;
                if (rect != null && ShapeRectangle.InArea(rect, center, lookAt, p))
                    return true;
                IShapeRing ring = data as IShapeRing;
                if (ring != null && ShapeRing.InArea(ring, center, lookAt, p))
                    return true;
            }
            return false;
        }
    }
}
