/*
 * Property for GBufferUtils with an empty Apply; only the inherited remove flag acts.
 */
using UnityEngine;
using Ist;

namespace ZenveVik.Platform
{
    public class SwitcherGBufferUtilsProperty : SwitcherProperty<Ist.GBufferUtils>
    {
        protected override void Apply(GBufferUtils component)
        {
        }
    }
}
