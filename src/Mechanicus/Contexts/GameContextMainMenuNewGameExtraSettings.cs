/*
 * A context that saves and restores the UI selection, then opens a skin 1 controller helper. The
 * helper shows navigate on the left stick as action 4, reset difficulty settings on the first
 * top-row button as action 3, and validate difficulty settings bound to cancel as action 2.
 */
using System.Collections.Generic;
using ZenveVik.GameSystems.Contexts;
using Mechanicus.Config.I2Localization;
using Mechanicus.UI;
using I2.Loc;

namespace Mechanicus.Contexts
{
    public class GameContextMainMenuNewGameExtraSettings : GameContext<GameContextMainMenuNewGameExtraSettings>
    {
        public GameContextMainMenuNewGameExtraSettings()
        {
        }

        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourSelectableSave();
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_1).SetAction4(ScriptLocalization.DlcHeretek.ActionNavigate, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_STICK).SetAction3(ScriptLocalization.DlcHeretek.Game_Difficulty_Settings_Reset, I2LocalizationConfig.GLOBAL_ACTION.G_ACTION_TOP_ROW_1).SetAction2(ScriptLocalization.DlcHeretek.Game_Difficulty_Settings_Validate, I2LocalizationConfig.GLOBAL_ACTION.G_CANCEL);
        }
    }
}
