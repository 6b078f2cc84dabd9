/*
 * A context whose only behaviour opens a skin 1 controller helper listing confirm on submit as
 * action 1 and navigate on the left stick as action 2. It does not save or restore a selection.
 */
using System.Collections.Generic;
using ZenveVik.GameSystems.Contexts;
using Mechanicus.Config.I2Localization;
using Mechanicus.UI;
using I2.Loc;

namespace Mechanicus.Contexts
{
    public class GameContextDungeonPauseMenu : GameContext<GameContextDungeonPauseMenu>
    {
        public GameContextDungeonPauseMenu()
        {
        }

        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_1).SetAction1(ScriptLocalization.DlcHeretek.ActionConfirm, I2LocalizationConfig.GLOBAL_ACTION.G_SUBMIT).SetAction2(ScriptLocalization.DlcHeretek.ActionNavigate, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_STICK);
        }
    }
}
