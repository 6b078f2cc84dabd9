/*
 * Exposes an object's mesh parts and builds a shape from IShape data.
 */
using UnityEngine;

namespace ZenveVik.Shape
{
    public interface IShapeRenderer
    {
        MeshFilter GetMeshFilter();
        MeshRenderer GetMeshRenderer();
        GameObject GetGameObject();
        void CreateShape(IShape data);
    }
}
