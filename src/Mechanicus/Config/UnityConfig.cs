/*
 * Empty class that implements IUnityConfig and IPlatformConfig and adds no members of its own.
 */
using ZenveVik.Platform;

namespace Mechanicus.Config
{
	public class UnityConfig : IUnityConfig, IPlatformConfig
	{
	}
}
