/*
 * Empty class that implements IUnityConfig and IPlatformConfig and declares no members of its own.
 */
using ZenveVik.Platform;

namespace Mechanicus.Config
{
	public class GooglePlayConfig : IUnityConfig, IPlatformConfig
	{
	}
}
