/*
 * Swaps a volume's profile for the serialized postProcess, destroying the current profile object
 * first. A null postProcess leaves the volume with no profile.
 */
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

namespace ZenveVik.Platform
{
    public class SwitcherPostProcessVolumeProperty : SwitcherProperty<PostProcessVolume>
    {
        public PostProcessProfile postProcess;

        protected override void Apply(PostProcessVolume component)
        {
            if (component.profile != null)
                GameObject.Destroy(component.profile);
            component.profile = postProcess;
        }
    }
}
