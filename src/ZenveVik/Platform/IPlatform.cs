namespace ZenveVik.Platform
{
    /// <summary>
    /// A platform back end, started, pumped each frame and stopped by Platform.
    /// </summary>
    public interface IPlatform
    {
        void Initialize(IPlatformConfig config);
        void Update();
        void OnDestroy();
    }
}
