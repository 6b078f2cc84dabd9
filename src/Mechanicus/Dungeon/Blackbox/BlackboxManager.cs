namespace Mechanicus.Dungeon.Blackbox
{
    /// <summary>
    /// The battle's managers; cameraTask is set while a battle camera exists.
    /// </summary>
    public static class BlackboxManager
    {
        public static CameraTask cameraTask;
    }
}
