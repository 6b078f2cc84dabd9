using UnityEngine;

namespace Mechanicus.ArkMechanicus.UI
{
    /// <summary>
    /// The Ark screen. When it wakes it makes the menu bar on its object the one that the
    /// controller contexts switch.
    /// </summary>
    public class UIArkMechanicus : MonoBehaviour
    {
        public static UIArkNavigation uiNav;

        void Awake()
        {
            uiNav = GetComponent<UIArkNavigation>();
        }
    }
}
