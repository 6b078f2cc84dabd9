// Stand-in for the engine's UI (UnityEngine.UI and UnityEngine.EventSystems): graphics with a
// colour, selectables that list themselves while enabled, and the event system's selection.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public class Image : Graphic
    {
    }

    public struct Navigation
    {
        public enum Mode
        {
            None,
            Automatic
        }

        public Mode mode;
    }

    public class Selectable : MonoBehaviour
    {
        public static List<Selectable> allSelectables = new List<Selectable>();
        public bool interactable = true;
        public Navigation navigation = new Navigation { mode = Navigation.Mode.Automatic };

        void OnEnable()
        {
            allSelectables.Add(this);
        }

        void OnDisable()
        {
            allSelectables.Remove(this);
        }
    }

    public class Button : Selectable
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; private set; }
        public GameObject currentSelectedGameObject { get; private set; }

        /// <summary>
        /// This only stores the object; the engine's own call also sends deselect and select events
        /// to the previous and the new selection, which nothing here receives.
        /// </summary>
        public void SetSelectedGameObject(GameObject selected)
        {
            currentSelectedGameObject = selected;
        }

        void OnEnable()
        {
            current = this;
        }

        void OnDisable()
        {
            if (current == this)
                current = null;
        }
    }
}
