/*
 * Sets up the skill customize context with a skin-1 controller helper, followed by a left-shoulder
 * mission handler and a right-shoulder tech handler.
 */
using ZenveVik.GameSystems.Contexts;
using Mechanicus.Config.I2Localization;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.UI;
using System.Collections.Generic;
using I2.Loc;

namespace Mechanicus.Contexts
{
    public class GameContextArkCohortCustomizeSkill : GameContext<GameContextArkCohortCustomizeSkill>
    {
        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            // Close takes Action1 on submit, and the two shoulder labels name mission then tech,
            // in the same order as the handlers below.
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_1).SetAction1(ScriptLocalization.UI.BtnClose, I2LocalizationConfig.GLOBAL_ACTION.G_SUBMIT).SetAction7(ScriptLocalization.DlcHeretek.ActionGoToMission, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_SHOULDER_1).SetAction8(ScriptLocalization.DlcHeretek.ActionGoToTech, I2LocalizationConfig.GLOBAL_ACTION.G_RIGHT_SHOULDER_1);
            yield return new GameContextBehaviourGoToArkMission(ControllerManager.CONTROLLER_MAPPING.LEFT_SHOULDER_1);
            yield return new GameContextBehaviourGoToArkTech(ControllerManager.CONTROLLER_MAPPING.RIGHT_SHOULDER_1);
        }
    }
}
