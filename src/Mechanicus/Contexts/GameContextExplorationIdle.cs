/*
 * A context whose single behaviour opens a skin 2 controller helper with three prompts: move the
 * gamepad cursor on the left stick as action 8, select a room with both first shoulder buttons as
 * action 6, and move to the room on the first top-row button as action 1.
 */
using System.Collections.Generic;
using ZenveVik.GameSystems.Contexts;
using Mechanicus.UI;
using Mechanicus.Data.Libraries;
using Mechanicus.Config.I2Localization;
using I2.Loc;

namespace Mechanicus.Contexts
{
    public class GameContextExplorationIdle : GameContext<GameContextExplorationIdle>
    {
        public GameContextExplorationIdle()
        {
        }

        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_2).SetAction8(ScriptLocalization.DlcHeretek.ActionMoveGamepadCursor, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_STICK).SetAction6(ScriptLocalization.DlcHeretek.ActionSelectRoom, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_SHOULDER_1_AND_RIGHT_SHOULDER_1).SetAction1(ScriptLocalization.DlcHeretek.ActionMoveToRoom, I2LocalizationConfig.GLOBAL_ACTION.G_ACTION_TOP_ROW_1);
        }
    }
}
