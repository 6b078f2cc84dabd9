namespace ZenveVik.Platform
{
    /// <summary>
    /// The plain engine back end: the engine has no platform service to start, pump or stop.
    /// </summary>
    public class Unity : IPlatform
    {
        public void Initialize(IPlatformConfig config)
        {
        }

        public void Update()
        {
        }

        public void OnDestroy()
        {
        }
    }
}
