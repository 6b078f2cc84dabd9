/*
 * A context with two behaviours, in this order: selection save and restore, then a skin 1
 * controller helper that shows navigate on the left stick as action 4 and validate bound to cancel
 * as action 2.
 */
using System.Collections.Generic;
using ZenveVik.GameSystems.Contexts;
using Mechanicus.Config.I2Localization;
using Mechanicus.UI;
using I2.Loc;


namespace Mechanicus.Contexts
{
    public class GameContextDifficultySettings : GameContext<GameContextDifficultySettings>
    {
        public GameContextDifficultySettings()
        {
        }

        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourSelectableSave();
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_1).SetAction4(ScriptLocalization.DlcHeretek.ActionNavigate, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_STICK).SetAction2(ScriptLocalization.DlcHeretek.Game_Difficulty_Settings_Validate, I2LocalizationConfig.GLOBAL_ACTION.G_CANCEL);
        }
    }
}
