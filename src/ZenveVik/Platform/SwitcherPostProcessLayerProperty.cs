/*
 * Sets the layer's antialiasingMode to the serialized antialiasing value, unless the inherited
 * remove flag destroys the layer instead.
 */
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

namespace ZenveVik.Platform
{
    public class SwitcherPostProcessLayerProperty : SwitcherProperty<PostProcessLayer>
    {
        public PostProcessLayer.Antialiasing antialiasing;

        protected override void Apply(PostProcessLayer component)
        {
            component.antialiasingMode = antialiasing;
        }
    }
}
