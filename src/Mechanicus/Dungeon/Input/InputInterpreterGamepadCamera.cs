namespace Mechanicus.Dungeon.Input
{
    /// <summary>
    /// Reads the gamepad's stick for the battle camera unless the camera is disabled.
    /// </summary>
    public static class InputInterpreterGamepadCamera
    {
        public static bool cameraDisabled;

        public static void SetCameraDisable(bool disable)
        {
            cameraDisabled = disable;
        }
    }
}
