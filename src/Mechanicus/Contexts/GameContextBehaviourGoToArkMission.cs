/*
 * Subscribes to gamepad button presses on Enable and drops the subscription on Disable. While
 * subscribed, a press whose mapping equals the constructor's opens the ark mission menu, and any
 * other press is ignored.
 */
using ZenveVik.GameSystems.Contexts;
using ZenveVik.GameSystems.Log;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Dungeon.Data.Libraries;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Contexts
{
    public class GameContextBehaviourGoToArkMission : GameContextBehaviour
    {
        [ShowInInspector] ControllerManager.CONTROLLER_MAPPING mapping;

        public GameContextBehaviourGoToArkMission(ControllerManager.CONTROLLER_MAPPING mapping)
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
        /// Compares against this.mapping, since the parameter hides the field. In the ark tech
        /// context RIGHT_SHOULDER_1 selects btnMission, while the LEFT_SHOULDER_1 press meant for
        /// the cohort jump does nothing here.
        /// </summary>
        private void OnGamepadButtonDown(ControllerManager.CONTROLLER_MAPPING mapping)
        {
            if (this.mapping == mapping)
            {
                UIArkMechanicus.uiNav.SelectMenu(UIArkMechanicus.uiNav.btnMission);
            }
        }
        public override void RemoveLayer()
        {
        }
    }
}
