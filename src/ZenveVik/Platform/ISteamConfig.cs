/*
 * Steam.Initialize casts the platform config to this to get the app id.
 */
namespace ZenveVik.Platform
{
    public interface ISteamConfig
    {
        uint GetAppId();
    }
}
