/*
 * Declares no members, so a config implements it only as a marker.
 */
namespace ZenveVik.Platform
{
    public interface IUnityConfig
    {
    }
}
