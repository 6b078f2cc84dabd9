/*
 * Property for HBAO_Integrated with an empty Apply; only the inherited remove flag acts.
 */
using UnityEngine;

namespace ZenveVik.Platform
{
    public class SwitcherHBAOIntegratedProperty : SwitcherProperty<HBAO_Integrated>
    {
        protected override void Apply(HBAO_Integrated component)
        {
        }
    }
}
