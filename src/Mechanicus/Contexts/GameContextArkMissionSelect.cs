/*
 * Builds the mission select context: a skin-1 controller helper, then tech on the left shoulder
 * and cohort on the right, with no SelectableSave behaviour.
 */
using ZenveVik.GameSystems.Contexts;
using Mechanicus.Config.I2Localization;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.UI;
using System.Collections.Generic;
using I2.Loc;

namespace Mechanicus.Contexts
{
    public class GameContextArkMissionSelect : GameContext<GameContextArkMissionSelect>
    {
        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            // Mission_Preview_Go takes Action1 on the first top-row action and close goes to
            // Action3 on cancel, so Action2 stays unset here.
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_1).SetAction1(ScriptLocalization.HUB.Mission_Preview_Go, I2LocalizationConfig.GLOBAL_ACTION.G_ACTION_TOP_ROW_1).SetAction3(ScriptLocalization.UI.BtnClose, I2LocalizationConfig.GLOBAL_ACTION.G_CANCEL).SetAction7(ScriptLocalization.DlcHeretek.ActionGoToTech, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_SHOULDER_1).SetAction8(ScriptLocalization.DlcHeretek.ActionGoToCohort, I2LocalizationConfig.GLOBAL_ACTION.G_RIGHT_SHOULDER_1);
            yield return new GameContextBehaviourGoToArkTech(ControllerManager.CONTROLLER_MAPPING.LEFT_SHOULDER_1);
            yield return new GameContextBehaviourGoToArkCohort(ControllerManager.CONTROLLER_MAPPING.RIGHT_SHOULDER_1);
        }
    }
}
