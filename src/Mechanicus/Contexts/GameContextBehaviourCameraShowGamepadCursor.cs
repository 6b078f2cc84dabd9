/*
 * Shows the gamepad cursor in a fixed state while a context is enabled and hides it on Disable.
 * The state is picked once in the constructor, both calls pass it to the camera task, and neither
 * does anything when no camera task exists.
 */
using ZenveVik.GameSystems.Contexts;
using ZenveVik.GameSystems.Log;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.UI;
using Mechanicus.UI;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Contexts
{
    public class GameContextBehaviourCameraShowGamepadCursor : GameContextBehaviour
    {
        /// <summary>
        /// Passed unchanged to both the show call and the hide call.
        /// </summary>
        private HUDGamepadCursor.STATE state;
        public GameContextBehaviourCameraShowGamepadCursor(HUDGamepadCursor.STATE state)
        {
            this.state = state;
        }
        public override void Enable(GameContextSystem.INDEX index)
        {
            if (BlackboxManager.cameraTask != null)
            {
                BlackboxManager.cameraTask.SetShowGamepadCursor(true, this.state);
            }
        }
        public override void Disable(GameContextSystem.INDEX index)
        {
            if (BlackboxManager.cameraTask != null)
            {
                BlackboxManager.cameraTask.SetShowGamepadCursor(false, this.state);
            }
        }
        public override void RemoveLayer()
        {
        }
    }
}
