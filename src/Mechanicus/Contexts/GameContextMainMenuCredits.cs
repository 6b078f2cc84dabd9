/*
 * A context yielding, in this order, a skin 1 controller helper showing navigate on the left stick
 * as action 1, then the behaviour that saves and restores the UI selection.
 */
using System.Collections.Generic;
using ZenveVik.GameSystems.Contexts;
using Mechanicus.Config.I2Localization;
using Mechanicus.UI;
using I2.Loc;


namespace Mechanicus.Contexts
{
    public class GameContextMainMenuCredits : GameContext<GameContextMainMenuCredits>
    {
        public GameContextMainMenuCredits()
        {
        }

        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_1).SetAction1(ScriptLocalization.DlcHeretek.ActionNavigate, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_STICK);
            yield return new GameContextBehaviourSelectableSave();
        }
    }
}
