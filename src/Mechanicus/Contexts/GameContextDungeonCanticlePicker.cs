/*
 * A context whose only behaviour opens a skin 2 controller helper with confirm on submit as action
 * 1 and close on cancel as action 2. It keeps no saved selection.
 */
using System.Collections.Generic;
using ZenveVik.GameSystems.Contexts;
using Mechanicus.Config.I2Localization;
using Mechanicus.UI;
using I2.Loc;


namespace Mechanicus.Contexts
{
    public class GameContextDungeonCanticlePicker : GameContext<GameContextDungeonCanticlePicker>
    {
        public GameContextDungeonCanticlePicker()
        {
        }

        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_2).SetAction1(ScriptLocalization.DlcHeretek.ActionConfirm, I2LocalizationConfig.GLOBAL_ACTION.G_SUBMIT).SetAction2(ScriptLocalization.UI.BtnClose, I2LocalizationConfig.GLOBAL_ACTION.G_CANCEL);
        }
    }
}
