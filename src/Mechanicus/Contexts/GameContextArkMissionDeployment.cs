/*
 * Configures the mission deployment context: a skin-1 controller helper with five prompts, tech
 * and cohort handlers on the left and right shoulders, and a GameContextBehaviourSelectableSave
 * yielded last.
 */
using ZenveVik.GameSystems.Contexts;
using Mechanicus.Config.I2Localization;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.UI;
using System.Collections.Generic;
using I2.Loc;

namespace Mechanicus.Contexts
{
    public class GameContextArkMissionDeployment : GameContext<GameContextArkMissionDeployment>
    {
        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            // Deploy takes Action1 on the first top-row action and close moves to Action2 on
            // cancel; navigation on the left stick is Action6 here, rather than Action4 as in the
            // mission context.
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_1).SetAction1(ScriptLocalization.DlcHeretek.ActionDeploy, I2LocalizationConfig.GLOBAL_ACTION.G_ACTION_TOP_ROW_1).SetAction2(ScriptLocalization.UI.BtnClose, I2LocalizationConfig.GLOBAL_ACTION.G_CANCEL).SetAction6(ScriptLocalization.DlcHeretek.ActionNavigate, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_STICK).SetAction7(ScriptLocalization.DlcHeretek.ActionGoToTech, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_SHOULDER_1).SetAction8(ScriptLocalization.DlcHeretek.ActionGoToCohort, I2LocalizationConfig.GLOBAL_ACTION.G_RIGHT_SHOULDER_1);
            yield return new GameContextBehaviourGoToArkTech(ControllerManager.CONTROLLER_MAPPING.LEFT_SHOULDER_1);
            yield return new GameContextBehaviourGoToArkCohort(ControllerManager.CONTROLLER_MAPPING.RIGHT_SHOULDER_1);
            yield return new GameContextBehaviourSelectableSave();
        }
    }
}
