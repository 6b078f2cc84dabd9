/*
 * A context that first saves and restores the UI selection. It then opens a skin 1 controller
 * helper with three prompts: navigate on the left stick as action 4, new game on the second
 * top-row button as action 3, and close on cancel as action 2.
 */
using System.Collections.Generic;
using ZenveVik.GameSystems.Contexts;
using Mechanicus.Config.I2Localization;
using Mechanicus.UI;
using I2.Loc;


namespace Mechanicus.Contexts
{
    public class GameContextMainMenuNewGame : GameContext<GameContextMainMenuNewGame>
    {
        public GameContextMainMenuNewGame()
        {
        }

        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourSelectableSave();
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_1).SetAction4(ScriptLocalization.DlcHeretek.ActionNavigate, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_STICK).SetAction3(ScriptLocalization.Game.MainMenuNewGame, I2LocalizationConfig.GLOBAL_ACTION.G_ACTION_TOP_ROW_2).SetAction2(ScriptLocalization.UI.BtnClose, I2LocalizationConfig.GLOBAL_ACTION.G_CANCEL);
        }
    }
}
