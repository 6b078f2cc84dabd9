using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    /// <summary>
    /// The Ark's menu bar: a button for each menu, the missions, the cohort (team) and the tech
    /// (shop).
    /// </summary>
    public class UIArkNavigation : MonoBehaviour
    {
        public Button btnMission;
        public Button btnTeam;
        public Button btnShop;
        public GameObject menuMission;
        public GameObject menuTeam;
        public GameObject menuShop;

        /// <summary>
        /// Shows the button's menu and hides the others.
        /// </summary>
        public void SelectMenu(Button button)
        {
            menuMission.SetActive(button == btnMission);
            menuTeam.SetActive(button == btnTeam);
            menuShop.SetActive(button == btnShop);
        }
    }
}
