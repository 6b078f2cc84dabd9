/*
 * Property for ScreenSpaceReflections whose Apply changes nothing, so only the inherited remove
 * flag acts.
 */
using UnityEngine;
using Ist;

namespace ZenveVik.Platform
{
    public class SwitcherScreenSpaceReflectionsProperty : SwitcherProperty<Ist.ScreenSpaceReflections>
    {
        protected override void Apply(ScreenSpaceReflections component)
        {
        }
    }
}
