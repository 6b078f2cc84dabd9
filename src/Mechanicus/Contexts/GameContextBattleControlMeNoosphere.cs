/*
 * Sets up the noosphere phase of battle control. A skin 2 helper keeps the cursor and camera stick
 * hints and puts the noosphere hold hint in slot 5, the same slot the main control context gives
 * it. No cursor behaviour is yielded, so unlike that context this one does not turn on the gamepad
 * cursor itself.
 */
using ZenveVik.GameSystems.Contexts;
using ZenveVik.GameSystems.Log;
using I2.Loc;
using Mechanicus.Config.I2Localization;
using Mechanicus.Dungeon.UI;
using Mechanicus.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Contexts
{
    public class GameContextBattleControlMeNoosphere : GameContext<GameContextBattleControlMeNoosphere>
    {
        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_2)
                .SetAction8(ScriptLocalization.DlcHeretek.ActionMoveGamepadCursor, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_STICK)
                .SetAction7(ScriptLocalization.DlcHeretek.ActionCameraZoomRotate, I2LocalizationConfig.GLOBAL_ACTION.G_RIGHT_STICK)
                .SetAction5(ScriptLocalization.DlcHeretek.ActionHoldNoosphere, I2LocalizationConfig.GLOBAL_ACTION.NONE)
                ;
        }
    }
}
