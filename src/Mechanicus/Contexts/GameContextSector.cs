/*
 * Gives the sector context a skin 1 controller helper with a single hint, validate on the submit
 * button. As in the ark pause menu, nothing yielded here acts on that button; the helper only
 * labels it.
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
    public class GameContextSector : GameContext<GameContextSector>
    {
        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_1)
                .SetAction1(I2.Loc.ScriptLocalization.UI.BtnValidate, I2LocalizationConfig.GLOBAL_ACTION.G_SUBMIT)
                ;
        }
    }
}
