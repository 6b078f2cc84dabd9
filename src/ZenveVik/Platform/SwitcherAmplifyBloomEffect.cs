/*
 * Binds the generic Switcher to AmplifyBloomEffect components and their property type.
 */
using UnityEngine;
using AmplifyBloom;

namespace ZenveVik.Platform
{
    [ScriptExecution(-9999)]
    public class SwitcherAmplifyBloomEffect : Switcher<SwitcherAmplifyBloomEffectProperty, AmplifyBloom.AmplifyBloomEffect>
    {
    }
}
