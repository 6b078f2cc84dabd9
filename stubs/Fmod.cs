// Stand-in for FMOD (FMOD.Studio and FMODUnity), the sound device: plain. An event instance
// prints when it starts and when a playing instance stops; a one-shot prints when it plays.
using System;
using FMOD.Studio;
using UnityEngine;

namespace FMOD.Studio
{
    public class EventInstance
    {
        public readonly string path;
        private bool playing;

        public EventInstance(string path)
        {
            this.path = path;
        }

        public void start()
        {
            playing = true;
            Console.WriteLine("[sound] start " + path);
        }

        public void stop()
        {
            if (playing == false)
                return;
            playing = false;
            Console.WriteLine("[sound] stop " + path);
        }

        public void setVolume(float volume)
        {
        }
    }
}

namespace FMODUnity
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class EventRefAttribute : Attribute
    {
    }

    public static class RuntimeManager
    {
        public static EventInstance CreateInstance(string path)
        {
            return new EventInstance(path);
        }

        public static void PlayOneShotAttached(string path, GameObject gameObject)
        {
            Console.WriteLine("[sound] one-shot " + path + " on " + gameObject.name);
        }

        /// <summary>
        /// A plain device places no sound in space.
        /// </summary>
        public static void AttachInstanceToGameObject(EventInstance instance, Transform transform, Rigidbody rigidbody)
        {
        }
    }
}
