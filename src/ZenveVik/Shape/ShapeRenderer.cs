/*
 * Draws a Shape into this GameObject's mesh. CreateShape builds the shape through ShapeFactory and
 * subscribes RenderShape, which rewrites the mesh on every notification; the subscription is
 * replaced when a new shape arrives and disposed on destroy. Awake caches the mesh components, can
 * auto-create a shape, and tints the material.
 */
using System;
using UnityEngine;

namespace ZenveVik.Shape
{
    [RequireComponent(typeof(MeshFilter))]
    [RequireComponent(typeof(MeshRenderer))]
    public abstract class ShapeRenderer<T> : MonoBehaviour, IShapeRenderer where T : Shape
    {
        public MeshFilter MeshFilter { get; private set; }
        public MeshRenderer MeshRenderer { get; private set; }

        private IDisposable unsubscriber;
        public T shape;
        public bool autoCreateShape;
        public Material material;

        protected abstract void AutoCreateShape();

        public Color color = Color.white;

        private void Awake()
        {
            MeshFilter = GetComponent<MeshFilter>();
            MeshRenderer = GetComponent<MeshRenderer>();

            // MeshFilter is cached before this because subscribing a shape renders immediately
            // through RenderShape.
            if (autoCreateShape)
                AutoCreateShape();

            if (material != null)
                MeshRenderer.material = material;
            // Applies color to the renderer's material, whether it was assigned above or was
            // already present.
            if (MeshRenderer.material != null)
                MeshRenderer.material.color = color;
        }

        private void AddListener(T shape)
        {
            // Disposes the previous subscription so an old shape no longer rewrites this mesh.
            if (unsubscriber != null)
                unsubscriber.Dispose();
            shape.AddListener(RenderShape, out unsubscriber);
            this.shape = shape;
        }

        private void RenderShape(ShapeGeometry geometry)
        {
            // Clearing first lets the new vertex array differ in size from the old triangles
            // without index errors.
            MeshFilter.mesh.Clear();
            MeshFilter.mesh.vertices = geometry.vertices;
            MeshFilter.mesh.triangles = geometry.triangles;
            MeshFilter.mesh.uv = geometry.uvs;
            MeshFilter.mesh.uv2 = geometry.uvs2;
            MeshFilter.mesh.RecalculateNormals();
            MeshFilter.mesh.RecalculateBounds();
        }

        private void OnDestroy()
        {
            if (unsubscriber != null)
                unsubscriber.Dispose();
        }

        public MeshFilter GetMeshFilter()
        {
            return MeshFilter;
        }

        public MeshRenderer GetMeshRenderer()
        {
            return MeshRenderer;
        }

        public GameObject GetGameObject()
        {
            return gameObject;
        }

        public void CreateShape(IShape data)
        {
            // The data must map to a T in ShapeFactory, because the cast result is subscribed
            // directly.
            shape = ShapeFactory.Create(data) as T;
            AddListener(shape);
        }
    }


    /// <summary>
    /// The per-vertex arrays all get nbVertices entries. triangles gets nbTriangles indices and,
    /// because it is assigned to Mesh.triangles, its length must be a multiple of three.
    /// </summary>
    public struct ShapeGeometry
    {
        public Vector3[] vertices;
        public Color[] colors;
        public Vector2[] uvs;
        public Vector2[] uvs2;
        public int[] triangles;
        public ShapeGeometry(int nbVertices, int nbTriangles)
        {
            vertices = new Vector3[nbVertices];
            colors = new Color[nbVertices];
            uvs = new Vector2[nbVertices];
            uvs2 = new Vector2[nbVertices];
            triangles = new int[nbTriangles];
        }
    }
}
