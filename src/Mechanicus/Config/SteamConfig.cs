/*
 * Implements ISteamConfig explicitly, so GetAppId is reachable only through that interface and
 * returns the constant APP_ID.
 */
using ZenveVik.Platform;

namespace Mechanicus.Config
{
	public class SteamConfig : ISteamConfig, IPlatformConfig
	{
		private const uint APP_ID = 0;

		uint ISteamConfig.GetAppId()
		{
			return APP_ID;
		}
	}
}
