/*
 * Binds the generic Switcher to HBAO_Integrated components and their property type.
 */
using UnityEngine;

namespace ZenveVik.Platform
{
    [ScriptExecution(-9999)]
    public class SwitcherHBAOIntegrated : Switcher<SwitcherHBAOIntegratedProperty, HBAO_Integrated>
    {
    }
}
