// Stand-in for the Steam client's API (Steamworks): plain, as the Steam client is a host program.
// It prints when it is started, with which app id, and when it is shut down.
using System;

namespace Steamworks
{
    public static class SteamAPI
    {
        /// <summary>
        /// How many times the callbacks were run since the start.
        /// </summary>
        public static int callbackRuns { get; private set; }

        public static bool Init(uint appId)
        {
            callbackRuns = 0;
            Console.WriteLine("[Steam] API started with app id " + appId);
            return true;
        }

        public static void RunCallbacks()
        {
            callbackRuns++;
        }

        public static void Shutdown()
        {
            Console.WriteLine("[Steam] API shut down");
        }
    }
}
