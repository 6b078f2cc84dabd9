/*
 * Binds the generic Switcher to GBufferUtils components and their property type.
 */
using UnityEngine;
using Ist;

namespace ZenveVik.Platform
{
    [ScriptExecution(-9999)]
    public class SwitcherGBufferUtils : Switcher<SwitcherGBufferUtilsProperty, Ist.GBufferUtils>
    {
    }
}
