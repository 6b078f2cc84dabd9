using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Blackbox
{
    /// <summary>
    /// The battle camera's task: whether the gamepad may move the camera, and the HUD's gamepad
    /// cursor.
    /// </summary>
    public class CameraTask
    {
        public HUDGamepadCursor gamepadCursor;
        public bool activeMoveGamepad = true;

        public void SetActiveMoveGamepad(bool active)
        {
            activeMoveGamepad = active;
        }

        public void SetShowGamepadCursor(bool show, HUDGamepadCursor.STATE state)
        {
            gamepadCursor.state = state;
            gamepadCursor.gameObject.SetActive(show);
        }
    }
}
