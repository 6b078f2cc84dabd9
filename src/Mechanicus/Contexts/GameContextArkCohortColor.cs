/*
 * Yields four behaviours for the cohort colour context: a skin-1 controller helper, mission and
 * tech handlers on the left and right shoulders, and a GameContextBehaviourSelectableSave appended
 * last.
 */
using ZenveVik.GameSystems.Contexts;
using Mechanicus.Config.I2Localization;
using Mechanicus.Dungeon.Behaviour;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.UI;
using System.Collections.Generic;
using I2.Loc;

namespace Mechanicus.Contexts
{
    public class GameContextArkCohortColor : GameContext<GameContextArkCohortColor>
    {
        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            // Close sits in Action6 on cancel here, not in Action1 as in the campaign context; the
            // shoulder prompts match the two handlers below.
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_1).SetAction6(ScriptLocalization.UI.BtnClose, I2LocalizationConfig.GLOBAL_ACTION.G_CANCEL).SetAction7(ScriptLocalization.DlcHeretek.ActionGoToMission, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_SHOULDER_1).SetAction8(ScriptLocalization.DlcHeretek.ActionGoToTech, I2LocalizationConfig.GLOBAL_ACTION.G_RIGHT_SHOULDER_1);
            yield return new GameContextBehaviourGoToArkMission(ControllerManager.CONTROLLER_MAPPING.LEFT_SHOULDER_1);
            yield return new GameContextBehaviourGoToArkTech(ControllerManager.CONTROLLER_MAPPING.RIGHT_SHOULDER_1);
            yield return new GameContextBehaviourSelectableSave();
        }
    }
}
