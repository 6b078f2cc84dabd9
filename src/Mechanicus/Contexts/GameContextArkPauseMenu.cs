/*
 * Gives the ark pause menu context a single behaviour: a skin 1 controller helper with a confirm
 * hint on the submit button and a navigate hint on the left stick. These are labels only; nothing
 * yielded here acts on those inputs.
 */
using ZenveVik.GameSystems.Contexts;
using ZenveVik.GameSystems.Log;
using Mechanicus.Config.I2Localization;
using Mechanicus.Dungeon.UI;
using Mechanicus.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Contexts
{
    public class GameContextArkPauseMenu : GameContext<GameContextArkPauseMenu>
    {
        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_1)
                .SetAction1(I2.Loc.ScriptLocalization.DlcHeretek.ActionConfirm, I2LocalizationConfig.GLOBAL_ACTION.G_SUBMIT)
                .SetAction2(I2.Loc.ScriptLocalization.DlcHeretek.ActionNavigate, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_STICK)
                ;
        }
    }
}
