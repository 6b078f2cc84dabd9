using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Libraries;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
    /// <summary>
    /// An exploration event's window, with a button for each option.
    /// </summary>
    public class UIExploEvent : MonoBehaviour
    {
        public List<Button> actions = new List<Button>();

        void Awake()
        {
            UIManager.Register(this);
        }

        public void GamepadSelectFirstAction()
        {
            ControllerManager.SetSelectedObject(actions[0].gameObject, 0);
        }
    }
}
