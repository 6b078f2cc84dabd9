/*
 * Area made of a single point, which serves as both its only outline vertex and its center.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.Shape
{
    public class ShapeAreaPoint : IShapeArea
    {
        /// <summary>
        /// Copied into vertices only in the constructor, so writing it later leaves the outline
        /// vertex unchanged.
        /// </summary>
        public Vector3 point;
        private Vector3[] vertices = new Vector3[1];

        public ShapeAreaPoint(Vector3 point)
        {
            this.point = point;
            vertices[0] = point;
        }

        IEnumerable<Vector3> IShapeArea.GetOutlineVertices()
        {
            return vertices;
        }

        Vector3 IShapeArea.GetCenter()
        {
            return point;
        }
    }
}
