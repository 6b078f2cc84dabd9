/*
 * Sets up the campaign context as a yielded sequence of behaviours: a skin-1 controller helper,
 * then handlers bound to the left and right shoulder buttons.
 */
using ZenveVik.GameSystems.Contexts;
using Mechanicus.Config.I2Localization;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.UI;
using System.Collections.Generic;
using I2.Loc;

namespace Mechanicus.Contexts
{
	public class GameContextArkCampaign : GameContext<GameContextArkCampaign>
	{
		protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
		{
            // Close is paired with cancel, and Action7 and Action8 pair the tech and cohort labels
            // with the left and right shoulders, mirroring the mappings given to the two handlers
            // that follow.
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_1).SetAction1(ScriptLocalization.UI.BtnClose, I2LocalizationConfig.GLOBAL_ACTION.G_CANCEL).SetAction7(ScriptLocalization.DlcHeretek.ActionGoToTech, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_SHOULDER_1).SetAction8(ScriptLocalization.DlcHeretek.ActionGoToCohort, I2LocalizationConfig.GLOBAL_ACTION.G_RIGHT_SHOULDER_1);
            yield return new GameContextBehaviourGoToArkTech(ControllerManager.CONTROLLER_MAPPING.LEFT_SHOULDER_1);
            yield return new GameContextBehaviourGoToArkCohort(ControllerManager.CONTROLLER_MAPPING.RIGHT_SHOULDER_1);
		}
	}
}
