using Mechanicus.Contexts;
using UnityEngine;
using UnityEngine.UI;
using ZenveVik.GameSystems.Contexts;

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
        /// Shows the button's menu and hides the others, and puts that menu's controller context on
        /// top in place of the one there.
        /// </summary>
        public void SelectMenu(Button button)
        {
            menuMission.SetActive(button == btnMission);
            menuTeam.SetActive(button == btnTeam);
            menuShop.SetActive(button == btnShop);
            GameContext context = button == btnMission ? GameContextArkMission.Get()
                : button == btnTeam ? GameContextArkCohort.Get() : (GameContext)GameContextArkTech.Get();
            if (GameContextSystem.GetCurrent() == context)
                return;
            GameContextSystem.RemoveLayer();
            GameContextSystem.AddLayer(context);
        }
    }
}
