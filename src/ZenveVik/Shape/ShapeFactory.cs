/*
 * Builds a concrete Shape from data by testing its interfaces in the order circle, cone,
 * rectangle, ring, grid; the first match wins.
 */
using UnityEngine;

namespace ZenveVik.Shape
{
    public static class ShapeFactory
    {
        public static Shape Create(IShape data)
        {
            IShapeCircle c = data as IShapeCircle;
            if (c != null)
                return new ShapeCircle(c);
            IShapeCone cn = data as IShapeCone;
            if (cn != null)
                return new ShapeCone(cn);
            IShapeRectangle r = data as IShapeRectangle;
            if (r != null)
                return new ShapeRectangle(r);
            IShapeRing ring = data as IShapeRing;
            if (ring != null)
                return new ShapeRing(ring);
            IShapeGrid g = data as IShapeGrid;
            if (g != null)
                return new ShapeGrid(g);
            // Any other data gives a ShapeCircle from its offset with the fixed values 1.0f and
            // 10. Null data fails every cast and throws here.
            return new ShapeCircle(data.GetOffset(), 1.0f, 10);
        }
    }
}
