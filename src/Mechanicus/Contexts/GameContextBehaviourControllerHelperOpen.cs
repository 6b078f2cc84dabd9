/*
 * Opens the shared controller helper in a chosen skin and fills its numbered hint slots while a
 * context is enabled, then closes it and blanks those slots on Disable. A context builds it with
 * chained calls: SetSkin, then any of SetAction1 to SetAction8, each of which appends a slot id,
 * text and button to a list. Enable calls Open at once or after a frame delay. Open and Disable
 * walk the same list, so only the slots a context asked for are written and later cleared.
 */
using ZenveVik.GameSystems.Contexts;
using ZenveVik.GameSystems.Log;
using Mechanicus.Config.I2Localization;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.UI;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Contexts
{
    public class GameContextBehaviourControllerHelperOpen : GameContextBehaviour
    {
        /// <summary>
        /// Left at the enum's zero value if SetSkin is never called.
        /// </summary>
        private ControllerHelper.SKIN skin;
        /// <summary>
        /// Frames Enable waits before opening. Only a value above zero takes the delayed path, so
        /// zero or a negative value opens at once.
        /// </summary>
        [ShowInInspector] private int frameToWait;
        /// <summary>
        /// Requests kept in the order the Set calls were made. Nothing removes entries, so calling
        /// the same SetActionN twice keeps both; Open writes them in order, so the later text and
        /// button win.
        /// </summary>
        [ShowInInspector] private List<ControllerHelper.Action> actions = new List<ControllerHelper.Action>();
        /// <summary>
        /// True from Enable to Disable, so a delayed Open that comes after Disable does nothing.
        /// </summary>
        private bool enabled;

        /// <summary>
        /// Every context shown here uses the default of zero, so each one opens its helper in the
        /// same frame it is enabled.
        /// </summary>
        public GameContextBehaviourControllerHelperOpen(int frameToWait = 0)
        {
            this.frameToWait = frameToWait;
        }
        /// <summary>
        /// Returns this so the skin and action calls can be chained into one expression, as the
        /// context classes do.
        /// </summary>
        public GameContextBehaviourControllerHelperOpen SetSkin(ControllerHelper.SKIN skin)
        {
            this.skin = skin;
            return this;
        }
        /// <summary>
        /// The eight SetActionN methods only pick the slot id and pass through to SetAction;
        /// callers hand in ScriptLocalization strings for the text.
        /// </summary>
        public GameContextBehaviourControllerHelperOpen SetAction1(string text, I2LocalizationConfig.GLOBAL_ACTION globalAction)
        {
            return SetAction(ControllerHelper.ACTION_ID.ACTION_1, text, globalAction);
        }
        public GameContextBehaviourControllerHelperOpen SetAction2(string text, I2LocalizationConfig.GLOBAL_ACTION globalAction)
        {
            return SetAction(ControllerHelper.ACTION_ID.ACTION_2, text, globalAction);
        }
        public GameContextBehaviourControllerHelperOpen SetAction3(string text, I2LocalizationConfig.GLOBAL_ACTION globalAction)
        {
            return SetAction(ControllerHelper.ACTION_ID.ACTION_3, text, globalAction);
        }
        public GameContextBehaviourControllerHelperOpen SetAction4(string text, I2LocalizationConfig.GLOBAL_ACTION globalAction)
        {
            return SetAction(ControllerHelper.ACTION_ID.ACTION_4, text, globalAction);
        }
        public GameContextBehaviourControllerHelperOpen SetAction5(string text, I2LocalizationConfig.GLOBAL_ACTION globalAction)
        {
            return SetAction(ControllerHelper.ACTION_ID.ACTION_5, text, globalAction);
        }
        public GameContextBehaviourControllerHelperOpen SetAction6(string text, I2LocalizationConfig.GLOBAL_ACTION globalAction)
        {
            return SetAction(ControllerHelper.ACTION_ID.ACTION_6, text, globalAction);
        }
        public GameContextBehaviourControllerHelperOpen SetAction7(string text, I2LocalizationConfig.GLOBAL_ACTION globalAction)
        {
            return SetAction(ControllerHelper.ACTION_ID.ACTION_7, text, globalAction);
        }
        public GameContextBehaviourControllerHelperOpen SetAction8(string text, I2LocalizationConfig.GLOBAL_ACTION globalAction)
        {
            return SetAction(ControllerHelper.ACTION_ID.ACTION_8, text, globalAction);
        }
        /// <summary>
        /// Only records the request; nothing reaches ControllerManager until Open runs.
        /// </summary>
        private GameContextBehaviourControllerHelperOpen SetAction(ControllerHelper.ACTION_ID actionId, string text, I2LocalizationConfig.GLOBAL_ACTION globalAction)
        {
            actions.Add(new ControllerHelper.Action(actionId, text, globalAction));
            return this;
        }
        /// <summary>
        /// Sets the flag before opening so that the immediate Open call below passes its check.
        /// </summary>
        public override void Enable(GameContextSystem.INDEX index)
        {
            enabled = true;
            if (frameToWait > 0)
            {
                // If the context ends before the delay runs, the delayed Open does nothing.
                ZenveVik.TimeManager.TimeManager.Delay(frameToWait, Open);
            }
            else
            {
                Open();
            }
        }
        /// <summary>
        /// Opens the helper in the stored skin, then writes each recorded slot through
        /// ControllerManager.ControllerHelper in list order.
        /// </summary>
        private void Open()
        {
            if (enabled == false)
                return;
            ControllerManager.OpenControllerHelper(this.skin);
            foreach (ControllerHelper.Action action in actions)
            {
                // Dispatches on the slot id to the matching setter. For example, the ACTION_7
                // entry that SetAction7 stores with the right stick hint goes to
                // ControllerHelper.SetAction7.
                switch (action.actionId)
                {
                    case ControllerHelper.ACTION_ID.ACTION_1:
                        ControllerManager.ControllerHelper.SetAction1(action.text, action.globalAction);
                        break;
                    case ControllerHelper.ACTION_ID.ACTION_2:
                        ControllerManager.ControllerHelper.SetAction2(action.text, action.globalAction);
                        break;
                    case ControllerHelper.ACTION_ID.ACTION_3:
                        ControllerManager.ControllerHelper.SetAction3(action.text, action.globalAction);
                        break;
                    case ControllerHelper.ACTION_ID.ACTION_4:
                        ControllerManager.ControllerHelper.SetAction4(action.text, action.globalAction);
                        break;
                    case ControllerHelper.ACTION_ID.ACTION_5:
                        ControllerManager.ControllerHelper.SetAction5(action.text, action.globalAction);
                        break;
                    case ControllerHelper.ACTION_ID.ACTION_6:
                        ControllerManager.ControllerHelper.SetAction6(action.text, action.globalAction);
                        break;
                    case ControllerHelper.ACTION_ID.ACTION_7:
                        ControllerManager.ControllerHelper.SetAction7(action.text, action.globalAction);
                        break;
                    case ControllerHelper.ACTION_ID.ACTION_8:
                        ControllerManager.ControllerHelper.SetAction8(action.text, action.globalAction);
                        break;
                    // Any id outside ACTION_1 to ACTION_8 is skipped, though SetAction only ever
                    // receives those eight.
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Closes the helper, then writes null text and NONE into each slot this behaviour filled;
        /// slots it never set are left as they are.
        /// </summary>
        public override void Disable(GameContextSystem.INDEX index)
        {
            enabled = false;
            ControllerManager.CloseControllerHelper();
            foreach (ControllerHelper.Action action in actions)
            {
                // Mirrors the switch in Open. A slot id added there must be added here too, or
                // this code will never blank its hint.
                switch (action.actionId)
                {
                    case ControllerHelper.ACTION_ID.ACTION_1:
                        ControllerManager.ControllerHelper.SetAction1(null, I2LocalizationConfig.GLOBAL_ACTION.NONE);
                        break;
                    case ControllerHelper.ACTION_ID.ACTION_2:
                        ControllerManager.ControllerHelper.SetAction2(null, I2LocalizationConfig.GLOBAL_ACTION.NONE);
                        break;
                    case ControllerHelper.ACTION_ID.ACTION_3:
                        ControllerManager.ControllerHelper.SetAction3(null, I2LocalizationConfig.GLOBAL_ACTION.NONE);
                        break;
                    case ControllerHelper.ACTION_ID.ACTION_4:
                        ControllerManager.ControllerHelper.SetAction4(null, I2LocalizationConfig.GLOBAL_ACTION.NONE);
                        break;
                    case ControllerHelper.ACTION_ID.ACTION_5:
                        ControllerManager.ControllerHelper.SetAction5(null, I2LocalizationConfig.GLOBAL_ACTION.NONE);
                        break;
                    case ControllerHelper.ACTION_ID.ACTION_6:
                        ControllerManager.ControllerHelper.SetAction6(null, I2LocalizationConfig.GLOBAL_ACTION.NONE);
                        break;
                    case ControllerHelper.ACTION_ID.ACTION_7:
                        ControllerManager.ControllerHelper.SetAction7(null, I2LocalizationConfig.GLOBAL_ACTION.NONE);
                        break;
                    case ControllerHelper.ACTION_ID.ACTION_8:
                        ControllerManager.ControllerHelper.SetAction8(null, I2LocalizationConfig.GLOBAL_ACTION.NONE);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Nothing to undo here; all cleanup happens in Disable.
        /// </summary>
        public override void RemoveLayer()
        {
        }
    }
}
