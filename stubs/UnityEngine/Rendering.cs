// Stand-in for the engine (UnityEngine): the renderer's side is plain. Meshes and materials hold
// what the scripts give them; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public int[] triangles = new int[0];
        public Vector2[] uv = new Vector2[0];
        public Vector2[] uv2 = new Vector2[0];

        public void Clear()
        {
            vertices = new Vector3[0];
            triangles = new int[0];
            uv = new Vector2[0];
            uv2 = new Vector2[0];
        }

        public void RecalculateNormals()
        {
        }

        public void RecalculateBounds()
        {
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Color color = Color.white;

        public float GetFloat(string property)
        {
            floats.TryGetValue(property, out float value);
            return value;
        }

        public void SetFloat(string property, float value)
        {
            floats[property] = value;
        }
    }

    public class MeshFilter : Component
    {
        private Mesh shared;

        /// <summary>
        /// The object's own mesh, made on first use.
        /// </summary>
        public Mesh mesh
        {
            get { return shared ?? (shared = new Mesh()); }
            set { shared = value; }
        }
    }

    public class MeshRenderer : Component
    {
        public Material material;
    }

    public class Rigidbody : Component
    {
    }
}
