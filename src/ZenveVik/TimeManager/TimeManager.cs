using System;
using System.Collections.Generic;

namespace ZenveVik.TimeManager
{
    /// <summary>
    /// Runs actions a number of frames later. Update counts one frame and is called once a frame.
    /// </summary>
    public static class TimeManager
    {
        private static readonly List<KeyValuePair<int, Action>> delayed = new List<KeyValuePair<int, Action>>();
        private static int frame;

        public static void Delay(int frames, Action action)
        {
            delayed.Add(new KeyValuePair<int, Action>(frame + frames, action));
        }

        public static void Update()
        {
            frame++;
            foreach (KeyValuePair<int, Action> entry in delayed.ToArray())
            {
                if (entry.Key > frame)
                    continue;
                delayed.Remove(entry);
                entry.Value();
            }
        }
    }
}
