// Stand-in for the post-processing stack (UnityEngine.Rendering.PostProcessing): plain
// components that hold their settings; nothing is rendered.
namespace UnityEngine.Rendering.PostProcessing
{
    public sealed class PostProcessLayer : MonoBehaviour
    {
        public enum Antialiasing
        {
            None,
            FastApproximateAntialiasing,
            SubpixelMorphologicalAntialiasing,
            TemporalAntialiasing
        }

        public Antialiasing antialiasingMode;
    }

    public sealed class PostProcessVolume : MonoBehaviour
    {
        public PostProcessProfile profile;
    }

    public sealed class PostProcessProfile : ScriptableObject
    {
    }
}
