using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.UI
{
    /// <summary>
    /// Finds the dungeon's UIs by type; each registers itself when it wakes.
    /// </summary>
    public static class UIManager
    {
        private static readonly Dictionary<Type, MonoBehaviour> uis = new Dictionary<Type, MonoBehaviour>();

        public static void Register(MonoBehaviour ui)
        {
            uis[ui.GetType()] = ui;
        }

        public static T GetUI<T>() where T : MonoBehaviour
        {
            uis.TryGetValue(typeof(T), out MonoBehaviour ui);
            return ui as T;
        }
    }
}
