/*
 * A context whose single behaviour opens the controller helper with skin 2 and one confirm prompt
 * bound to submit as action 1. It saves no selection.
 */
using System.Collections.Generic;
using ZenveVik.GameSystems.Contexts;
using Mechanicus.Config.I2Localization;
using Mechanicus.UI;
using I2.Loc;


namespace Mechanicus.Contexts
{
    public class GameContextDungeonAwakening : GameContext<GameContextDungeonAwakening>
    {
        public GameContextDungeonAwakening()
        {
        }

        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_2).SetAction1(ScriptLocalization.DlcHeretek.ActionConfirm, I2LocalizationConfig.GLOBAL_ACTION.G_SUBMIT);
        }
    }
}
