using UnityEngine;

namespace ZenveVik.Shape
{
    /// <summary>
    /// A caller's data for one shape; the interface it also implements tells which shape.
    /// </summary>
    public interface IShape
    {
        Vector3 GetOffset();
    }

    public interface IShapeCircle : IShape
    {
        float GetRadius();
    }

    /// <summary>
    /// The angle is the cone's whole opening, in degrees.
    /// </summary>
    public interface IShapeCone : IShape
    {
        float GetRadius();
        float GetAngle();
    }

    public interface IShapeRectangle : IShape
    {
        float GetWidth();
        float GetLength();
    }

    public interface IShapeRing : IShape
    {
        float GetInnerRadius();
        float GetOuterRadius();
    }

    /// <summary>
    /// Cells are the centres of square cells, counted in cells from the offset.
    /// </summary>
    public interface IShapeGrid : IShape
    {
        Vector3[] GetCells();
        float GetCellSize();
    }
}
