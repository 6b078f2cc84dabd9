/*
 * Holds the one active IPlatform. Initialize picks Steam for an ISteamConfig and Unity otherwise,
 * and Update and OnDestroy forward to it, logging any exception instead of rethrowing it.
 */
using System;
using UnityEngine;

namespace ZenveVik.Platform
{
    public static class Platform
    {
        private static IPlatform current;

        public static void Initialize(IPlatformConfig config)
        {
            if (config is ISteamConfig)
                current = new Steam();
            // Only fills an empty slot, so a later non-Steam Initialize keeps whatever
            // implementation is already stored.
            if (current == null)
                current = new Unity();

            try
            {
                current.Initialize(config);
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
        }

        public static void Update()
        {
            try
            {
                if (current != null)
                    current.Update();
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
        }

        public static void OnDestroy()
        {
            if (current != null)
            {
                try
                {
                    current.OnDestroy();
                }
                catch (Exception e)
                {
                    Debug.Log(e);
                }
            }
        }

        public static IPlatform Get()
        {
            // Before Initialize, each call returns a new Unity instance that is not stored.
            if (current == null)
                return new Unity();
            return current;
        }
    }
}
