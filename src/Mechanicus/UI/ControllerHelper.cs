using Mechanicus.Config.I2Localization;
using Mechanicus.Dungeon.Data.Libraries;
using UnityEngine;

namespace Mechanicus.UI
{
    /// <summary>
    /// The on-screen controller hints: eight slots, each a text with the button of its action,
    /// shown in one of two looks.
    /// </summary>
    public class ControllerHelper : MonoBehaviour
    {
        public enum SKIN
        {
            SKIN_1,
            SKIN_2
        }

        public enum ACTION_ID
        {
            ACTION_1,
            ACTION_2,
            ACTION_3,
            ACTION_4,
            ACTION_5,
            ACTION_6,
            ACTION_7,
            ACTION_8
        }

        /// <summary>
        /// A hint: the slot, its text and the action whose button it shows.
        /// </summary>
        public class Action
        {
            public ACTION_ID actionId;
            public string text;
            public I2LocalizationConfig.GLOBAL_ACTION globalAction;

            public Action(ACTION_ID actionId, string text, I2LocalizationConfig.GLOBAL_ACTION globalAction)
            {
                this.actionId = actionId;
                this.text = text;
                this.globalAction = globalAction;
            }
        }

        public SKIN skin;
        /// <summary>
        /// The slots by ACTION_ID; an empty slot holds null and is hidden.
        /// </summary>
        public readonly Action[] slots = new Action[8];

        void Awake()
        {
            ControllerManager.ControllerHelper = this;
        }

        public void Open(SKIN skin)
        {
            this.skin = skin;
            gameObject.SetActive(true);
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }

        public void SetAction1(string text, I2LocalizationConfig.GLOBAL_ACTION globalAction) { SetAction(ACTION_ID.ACTION_1, text, globalAction); }
        public void SetAction2(string text, I2LocalizationConfig.GLOBAL_ACTION globalAction) { SetAction(ACTION_ID.ACTION_2, text, globalAction); }
        public void SetAction3(string text, I2LocalizationConfig.GLOBAL_ACTION globalAction) { SetAction(ACTION_ID.ACTION_3, text, globalAction); }
        public void SetAction4(string text, I2LocalizationConfig.GLOBAL_ACTION globalAction) { SetAction(ACTION_ID.ACTION_4, text, globalAction); }
        public void SetAction5(string text, I2LocalizationConfig.GLOBAL_ACTION globalAction) { SetAction(ACTION_ID.ACTION_5, text, globalAction); }
        public void SetAction6(string text, I2LocalizationConfig.GLOBAL_ACTION globalAction) { SetAction(ACTION_ID.ACTION_6, text, globalAction); }
        public void SetAction7(string text, I2LocalizationConfig.GLOBAL_ACTION globalAction) { SetAction(ACTION_ID.ACTION_7, text, globalAction); }
        public void SetAction8(string text, I2LocalizationConfig.GLOBAL_ACTION globalAction) { SetAction(ACTION_ID.ACTION_8, text, globalAction); }

        /// <summary>
        /// A null text with NONE empties and hides the slot.
        /// </summary>
        private void SetAction(ACTION_ID actionId, string text, I2LocalizationConfig.GLOBAL_ACTION globalAction)
        {
            if (text == null && globalAction == I2LocalizationConfig.GLOBAL_ACTION.NONE)
                slots[(int)actionId] = null;
            else
                slots[(int)actionId] = new Action(actionId, text, globalAction);
        }
    }
}
