using System;
using System.Linq;
using Mechanicus.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.Data.Libraries
{
    /// <summary>
    /// Reads the gamepad, tells which device was used last, and drives the controller helper and
    /// the event system's selection.
    /// </summary>
    public static class ControllerManager
    {
        public enum CONTROLLER_MAPPING
        {
            LEFT_SHOULDER_1,
            RIGHT_SHOULDER_1
        }

        public enum CONTROLLER_TYPE
        {
            MOUSE_KEYBOARD,
            GAMEPAD
        }

        public static event Action<CONTROLLER_MAPPING> OnGamepadButtonDown;

        /// <summary>
        /// The helper on screen; it registers itself when it wakes.
        /// </summary>
        public static ControllerHelper ControllerHelper { get; set; }

        private static CONTROLLER_TYPE controllerType;

        /// <summary>
        /// Called once a frame. The shoulder buttons are the gamepad's buttons 4 (left) and 5
        /// (right); any gamepad button makes the gamepad the device used last, and any other key
        /// the mouse and keyboard.
        /// </summary>
        public static void ReadGamepad()
        {
            if (UnityEngine.Input.anyKeyDown)
                controllerType = CONTROLLER_TYPE.MOUSE_KEYBOARD;
            for (KeyCode key = KeyCode.JoystickButton0; key <= KeyCode.JoystickButton5; key++)
            {
                if (UnityEngine.Input.GetKeyDown(key))
                    controllerType = CONTROLLER_TYPE.GAMEPAD;
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.JoystickButton4) && OnGamepadButtonDown != null)
                OnGamepadButtonDown(CONTROLLER_MAPPING.LEFT_SHOULDER_1);
            if (UnityEngine.Input.GetKeyDown(KeyCode.JoystickButton5) && OnGamepadButtonDown != null)
                OnGamepadButtonDown(CONTROLLER_MAPPING.RIGHT_SHOULDER_1);
        }

        public static CONTROLLER_TYPE GetControllerType()
        {
            return controllerType;
        }

        public static void OpenControllerHelper(ControllerHelper.SKIN skin)
        {
            ControllerHelper.Open(skin);
        }

        public static void CloseControllerHelper()
        {
            ControllerHelper.Close();
        }

        public static Selectable[] GetAllSelectables()
        {
            return Selectable.allSelectables.ToArray();
        }

        /// <summary>
        /// When nothing is selected, selects the first selectable that can take focus.
        /// </summary>
        public static void AutoSelectObject()
        {
            if (EventSystem.current == null || EventSystem.current.currentSelectedGameObject != null)
                return;
            Selectable first = GetAllSelectables().FirstOrDefault(s => s.interactable && s.navigation.mode != Navigation.Mode.None);
            if (first != null)
                EventSystem.current.SetSelectedGameObject(first.gameObject);
        }

        /// <summary>
        /// Selects the object now, or that many frames later.
        /// </summary>
        public static void SetSelectedObject(GameObject selected, int frameToWait)
        {
            if (frameToWait > 0)
            {
                ZenveVik.TimeManager.TimeManager.Delay(frameToWait, () => SetSelectedObject(selected, 0));
                return;
            }
            if (EventSystem.current != null)
                EventSystem.current.SetSelectedGameObject(selected);
        }
    }
}
