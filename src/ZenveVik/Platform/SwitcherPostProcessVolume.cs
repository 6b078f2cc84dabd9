/*
 * Binds the generic Switcher to PostProcessVolume components and their property type.
 */
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

namespace ZenveVik.Platform
{
    [ScriptExecution(-9999)]
    public class SwitcherPostProcessVolume : Switcher<SwitcherPostProcessVolumeProperty, PostProcessVolume>
    {
    }
}
