/*
 * A context yielding three behaviours in order: selection save and restore, a
 * GameContextBehaviourEventPickFirstOption, and a skin 2 controller helper with navigate on the
 * left stick as action 8 and confirm on submit as action 1.
 */
using System.Collections.Generic;
using ZenveVik.GameSystems.Contexts;
using Mechanicus.UI;
using Mechanicus.Config.I2Localization;
using I2.Loc;


namespace Mechanicus.Contexts
{
    public class GameContextExplorationEvent : GameContext<GameContextExplorationEvent>
    {
        public GameContextExplorationEvent()
        {
        }

        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourSelectableSave();
            yield return new GameContextBehaviourEventPickFirstOption();
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_2).SetAction8(ScriptLocalization.DlcHeretek.ActionNavigate, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_STICK).SetAction1(ScriptLocalization.DlcHeretek.ActionConfirm, I2LocalizationConfig.GLOBAL_ACTION.G_SUBMIT);
        }
    }
}
