/*
 * Builds the battle move confirmation context, which only shows hints: a skin 2 controller helper
 * with cursor movement on the left stick, camera on the right stick, cancel and confirm. It yields
 * no cursor or camera behaviour of its own.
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
    public class GameContextBattleConfirmMove : GameContext<GameContextBattleConfirmMove>
    {
        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            // The order of the Set calls here (8, 7, 2, 1) does not decide the layout, since each
            // call names its own slot.
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_2)
                .SetAction8(ScriptLocalization.DlcHeretek.ActionMoveGamepadCursor, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_STICK)
                .SetAction7(ScriptLocalization.DlcHeretek.ActionCameraZoomRotate, I2LocalizationConfig.GLOBAL_ACTION.G_RIGHT_STICK)
                .SetAction2(ScriptLocalization.UI.BtnCancel, I2LocalizationConfig.GLOBAL_ACTION.G_CANCEL)
                .SetAction1(ScriptLocalization.DlcHeretek.ActionConfirm, I2LocalizationConfig.GLOBAL_ACTION.G_SUBMIT)
                ;
        }
    }
}
