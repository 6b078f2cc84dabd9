/*
 * Selects the ark's shop menu when a gamepad button matching the constructor's mapping is pressed.
 * The handler is added in Enable and removed in Disable, so it only reacts while its context is
 * active.
 */
using ZenveVik.GameSystems.Contexts;
using ZenveVik.GameSystems.Log;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Dungeon.Data.Libraries;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Contexts
{
    public class GameContextBehaviourGoToArkTech : GameContextBehaviour
    {
        [ShowInInspector] ControllerManager.CONTROLLER_MAPPING mapping;

        public GameContextBehaviourGoToArkTech(ControllerManager.CONTROLLER_MAPPING mapping)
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
        /// this.mapping is the stored field and mapping is the pressed button. Each Enable adds one
        /// handler, so an Enable without a matching Disable would call SelectMenu twice per press.
        /// </summary>
        private void OnGamepadButtonDown(ControllerManager.CONTROLLER_MAPPING mapping)
        {
            if (this.mapping == mapping)
            {
                UIArkMechanicus.uiNav.SelectMenu(UIArkMechanicus.uiNav.btnShop);
            }
        }
        public override void RemoveLayer()
        {
        }
    }
}
