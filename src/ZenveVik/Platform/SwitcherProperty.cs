/*
 * Base for switcher properties. The interface Apply destroys the component when remove is set and
 * otherwise passes it to the subclass Apply.
 */
using UnityEngine;

namespace ZenveVik.Platform
{
    public abstract class SwitcherProperty<T> : ISwitcherProperty<T> where T : Component
    {
        public bool remove;
        void ISwitcherProperty<T>.Apply(T component)
        {
            if(remove)
            {
                Object.Destroy(component);
                return;
            }
            Apply(component);
        }
        protected abstract void Apply(T component);
    }
}
