/*
 * Builds the cohort context's behaviours in order: a skin-1 controller helper, then a mission
 * handler on the left shoulder and a tech handler on the right shoulder.
 */
using ZenveVik.GameSystems.Contexts;
using Mechanicus.Config.I2Localization;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.UI;
using System.Collections.Generic;
using I2.Loc;

namespace Mechanicus.Contexts
{
    public class GameContextArkCohort : GameContext<GameContextArkCohort>
    {
        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            // Unlike the campaign context, no close action is set here, so only the two shoulder
            // prompts appear.
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_1).SetAction7(ScriptLocalization.DlcHeretek.ActionGoToMission, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_SHOULDER_1).SetAction8(ScriptLocalization.DlcHeretek.ActionGoToTech, I2LocalizationConfig.GLOBAL_ACTION.G_RIGHT_SHOULDER_1);
            yield return new GameContextBehaviourGoToArkMission(ControllerManager.CONTROLLER_MAPPING.LEFT_SHOULDER_1);
            yield return new GameContextBehaviourGoToArkTech(ControllerManager.CONTROLLER_MAPPING.RIGHT_SHOULDER_1);
        }
    }
}
