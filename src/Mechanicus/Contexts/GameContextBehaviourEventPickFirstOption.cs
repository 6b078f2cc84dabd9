/*
 * Gives a gamepad player a starting selection on the event screen. On Enable, if an EventSystem
 * exists, nothing is selected yet and the controller type is gamepad, the event UI selects its
 * first action. Disable and RemoveLayer do nothing.
 */
using ZenveVik.GameSystems.Contexts;
using ZenveVik.GameSystems.Log;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.UI;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Mechanicus.Contexts
{
    public class GameContextBehaviourEventPickFirstOption : GameContextBehaviour
    {
        public override void Enable(GameContextSystem.INDEX index)
        {
            if (EventSystem.current != null && EventSystem.current.currentSelectedGameObject == null)
            {
                if (ControllerManager.GetControllerType() == ControllerManager.CONTROLLER_TYPE.GAMEPAD)
                {
                    Dungeon.UI.UIManager.GetUI<UIExploEvent>().GamepadSelectFirstAction();
                }
            }
        }
        public override void Disable(GameContextSystem.INDEX index)
        {
        }

        public override void RemoveLayer()
        {
        }
    }
}
