/*
 * Binds the generic Switcher to ScreenSpaceReflections components and their property type.
 */
using UnityEngine;
using Ist;

namespace ZenveVik.Platform
{
    [ScriptExecution(-9999)]
    public class SwitcherScreenSpaceReflections : Switcher<SwitcherScreenSpaceReflectionsProperty, Ist.ScreenSpaceReflections>
    {
    }
}
