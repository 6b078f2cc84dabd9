/*
 * Binds the generic Switcher to PostProcessLayer components and their property type.
 */
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

namespace ZenveVik.Platform
{
    [ScriptExecution(-9999)]
    public class SwitcherPostProcessLayer : Switcher<SwitcherPostProcessLayerProperty, PostProcessLayer>
    {
    }
}
