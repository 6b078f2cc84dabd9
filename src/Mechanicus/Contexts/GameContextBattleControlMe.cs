/*
 * Sets up the main battle context for moving a unit with a gamepad. A skin 2 controller helper
 * lists six hints, two of them (the skill bar and noosphere holds) with GLOBAL_ACTION.NONE as
 * their button, and a second behaviour shows the gamepad cursor in its move state while the
 * context is enabled.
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
    public class GameContextBattleControlMe : GameContext<GameContextBattleControlMe>
    {
        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            // The noosphere hint keeps slot 5, as in the noosphere phase, and the canticles hint
            // takes slot 4.
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_2)
                .SetAction8(ScriptLocalization.DlcHeretek.ActionMoveGamepadCursor, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_STICK)
                .SetAction7(ScriptLocalization.DlcHeretek.ActionCameraZoomRotate, I2LocalizationConfig.GLOBAL_ACTION.G_RIGHT_STICK)
                .SetAction6(ScriptLocalization.DlcHeretek.ActionHoldSkillBar, I2LocalizationConfig.GLOBAL_ACTION.NONE)
                .SetAction5(ScriptLocalization.DlcHeretek.ActionHoldNoosphere, I2LocalizationConfig.GLOBAL_ACTION.NONE)
                .SetAction4(ScriptLocalization.DlcHeretek.ActionOpenCanticles, I2LocalizationConfig.GLOBAL_ACTION.G_DPAD_LEFT)
                .SetAction1(ScriptLocalization.DlcHeretek.ActionMove, I2LocalizationConfig.GLOBAL_ACTION.G_SUBMIT)
                ;
            // The helper only labels submit as Move; this behaviour is what turns the cursor on in
            // MOVE state, and its Disable hides it again.
            yield return new GameContextBehaviourCameraShowGamepadCursor(Dungeon.HUD.HUDGamepadCursor.STATE.MOVE);
        }
    }
}
