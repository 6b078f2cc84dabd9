/*
 * While enabled, listens for gamepad button presses and opens the ark's team menu when the pressed
 * mapping equals the one passed to the constructor. Enable subscribes and Disable unsubscribes, so
 * presses outside the context reach no handler.
 */
using ZenveVik.GameSystems.Contexts;
using ZenveVik.GameSystems.Log;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Dungeon.Data.Libraries;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Contexts
{
    public class GameContextBehaviourGoToArkCohort : GameContextBehaviour
    {
        [ShowInInspector] ControllerManager.CONTROLLER_MAPPING mapping;

        public GameContextBehaviourGoToArkCohort(ControllerManager.CONTROLLER_MAPPING mapping)
        {
            this.mapping = mapping;
        }
        public override void Enable(GameContextSystem.INDEX index)
        {
            ControllerManager.OnGamepadButtonDown += OnGamepadButtonDown;
        }
        public override void Disable(GameContextSystem.INDEX index)
        {
            ControllerManager.OnGamepadButtonDown -= OnGamepadButtonDown;
        }
        /// <summary>
        /// The parameter shadows the field, so this.mapping is the stored button. In the ark tech
        /// context the stored button is LEFT_SHOULDER_1, and a RIGHT_SHOULDER_1 press passes
        /// through here with no effect.
        /// </summary>
        private void OnGamepadButtonDown(ControllerManager.CONTROLLER_MAPPING mapping)
        {
            if (this.mapping == mapping)
            {
                UIArkMechanicus.uiNav.SelectMenu(UIArkMechanicus.uiNav.btnTeam);
            }
        }
        public override void RemoveLayer()
        {
        }
    }
}
