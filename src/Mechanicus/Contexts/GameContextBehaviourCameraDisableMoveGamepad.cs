/*
 * Turns off gamepad camera control while a context is enabled and turns it back on when the
 * context ends. The camera task's gamepad movement and the gamepad camera input interpreter are
 * switched together, and only when a camera task exists.
 */
using ZenveVik.GameSystems.Contexts;
using ZenveVik.GameSystems.Log;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.UI;
using Mechanicus.UI;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Contexts
{
    public class GameContextBehaviourCameraDisableMoveGamepad : GameContextBehaviour
    {
        public override void Enable(GameContextSystem.INDEX index)
        {
            if (BlackboxManager.cameraTask != null)
            {
                BlackboxManager.cameraTask.SetActiveMoveGamepad(false);
                InputInterpreterGamepadCamera.SetCameraDisable(true);
            }
        }
        public override void Disable(GameContextSystem.INDEX index)
        {
            // Disable turns both back on whenever a camera task exists, even if Enable found none
            // and changed nothing.
            if (BlackboxManager.cameraTask != null)
            {
                BlackboxManager.cameraTask.SetActiveMoveGamepad(true);
                InputInterpreterGamepadCamera.SetCameraDisable(false);
            }
        }
        public override void RemoveLayer()
        {
        }
    }
}
