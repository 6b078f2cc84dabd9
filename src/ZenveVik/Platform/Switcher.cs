/*
 * On Awake, looks up the U component on this GameObject and, if both it and a chosen T exist,
 * hands the component to that T, which edits or destroys it. If either is missing, nothing
 * happens.
 */
using UnityEngine;
using Sirenix.OdinInspector;

namespace ZenveVik.Platform
{
    [ScriptExecution(-9999)]
    public abstract class Switcher<T, U> : SerializedMonoBehaviour where T : class, ISwitcherProperty<U> where U : Component
    {
        private U component;
        public bool overrideDesktop;
        [ShowIf("overrideDesktop", true)]
        public T desktopProperties;
        public bool overrideMobile;
        [ShowIf("overrideMobile", true)]
        public T mobileProperties;

        void Awake()
        {
            component = GetComponent<U>();
            if (component == null)
                return;

            T switcher = GetSwitcher();
            if (switcher == null)
                return;
            switcher.Apply(component);
        }

        /// <summary>
        /// Only overrideDesktop is checked here; when it is false, the result is null.
        /// </summary>
        private T GetSwitcher()
        {
            if (overrideDesktop)
                return desktopProperties;
            return null;
        }
    }
}
