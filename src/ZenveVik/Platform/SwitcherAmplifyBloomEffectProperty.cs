/*
 * Property for AmplifyBloomEffect whose Apply changes nothing, so only the inherited remove flag
 * has an effect.
 */
using UnityEngine;
using AmplifyBloom;

namespace ZenveVik.Platform
{
    public class SwitcherAmplifyBloomEffectProperty : SwitcherProperty<AmplifyBloom.AmplifyBloomEffect>
    {
        protected override void Apply(AmplifyBloomEffect component)
        {
        }
    }
}
