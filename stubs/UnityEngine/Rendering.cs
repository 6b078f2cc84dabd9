// Stand-in for the engine (UnityEngine): the renderer's side is plain. Meshes and materials hold
// what the scripts give them, and a renderer reads its own copy of its material; nothing is drawn.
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

        public Material()
        {
        }

        public Material(Material source)
        {
            color = source.color;
            floats = new Dictionary<string, float>(source.floats);
        }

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
        private Material assigned;
        private bool copied;

        /// <summary>
        /// The renderer's own copy of the material it was given, made on first read.
        /// </summary>
        public Material material
        {
            get
            {
                if (copied == false && assigned != null)
                {
                    assigned = new Material(assigned);
                    copied = true;
                }
                return assigned;
            }
            set
            {
                assigned = value;
                copied = false;
            }
        }
    }

    public class Rigidbody : Component
    {
    }
}
