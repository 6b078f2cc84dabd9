using System;
using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.AssetLibrary
{
    /// <summary>
    /// Gives each library asset, loaded once from the resources under its type's name.
    /// </summary>
    public static class AssetLibrary
    {
        private static readonly Dictionary<Type, ScriptableObject> libraries = new Dictionary<Type, ScriptableObject>();

        public static T Get<T>() where T : ScriptableObject
        {
            if (libraries.TryGetValue(typeof(T), out ScriptableObject library) == false)
            {
                library = Resources.Load<T>(typeof(T).Name);
                libraries[typeof(T)] = library;
            }
            return (T)library;
        }
    }
}
