using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.Shape
{
    /// <summary>
    /// An area that can be tested against a shape through its outline.
    /// </summary>
    public interface IShapeArea
    {
        IEnumerable<Vector3> GetOutlineVertices();
        Vector3 GetCenter();
    }
}
