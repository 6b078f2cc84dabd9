using Steamworks;

namespace ZenveVik.Platform
{
    /// <summary>
    /// The Steam back end: starts the Steam API with the config's app id, runs its callbacks each
    /// frame and shuts it down.
    /// </summary>
    public class Steam : IPlatform
    {
        public void Initialize(IPlatformConfig config)
        {
            SteamAPI.Init(((ISteamConfig)config).GetAppId());
        }

        public void Update()
        {
            SteamAPI.RunCallbacks();
        }

        public void OnDestroy()
        {
            SteamAPI.Shutdown();
        }
    }
}
