using System;
using FMODUnity;
using UnityEngine;

namespace ZenveVik.Utils.Fmod
{
    public static class FmodExtensions
    {
        /// <summary>
        /// Plays the event once on the object. A failure is only logged, so the caller goes on.
        /// </summary>
        public static void SafePlayOneShotAttached(this GameObject gameObject, string path)
        {
            try
            {
                RuntimeManager.PlayOneShotAttached(path, gameObject);
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
        }
    }
}
