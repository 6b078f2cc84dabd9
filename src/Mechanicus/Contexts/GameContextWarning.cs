/*
 * A context whose only behaviour opens a skin 1 controller helper with two prompts: cancel bound
 * to cancel as action 2, and validate bound to submit as action 1.
 */
using System.Collections.Generic;
using ZenveVik.GameSystems.Contexts;
using Mechanicus.Config.I2Localization;
using Mechanicus.UI;
using I2.Loc;


namespace Mechanicus.Contexts
{
    public class GameContextWarning : GameContext<GameContextWarning>
    {
        public GameContextWarning()
        {
        }

        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_1).SetAction2(ScriptLocalization.UI.BtnCancel, I2LocalizationConfig.GLOBAL_ACTION.G_CANCEL).SetAction1(ScriptLocalization.UI.BtnValidate, I2LocalizationConfig.GLOBAL_ACTION.G_SUBMIT);
        }
    }
}
