/*
 * Sets up the battle deployment context. A skin 2 controller helper shows cursor and camera stick
 * hints, unit cycling on both shoulder buttons and a start battle hint, and the gamepad cursor is
 * shown in its move state while the context is enabled.
 */
using ZenveVik.GameSystems.Contexts;
using ZenveVik.GameSystems.Log;
using I2.Loc;
using Mechanicus.Config.I2Localization;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.UI;
using Mechanicus.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Contexts
{
    public class GameContextBattleDeploy : GameContext<GameContextBattleDeploy>
    {
        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_2)
                .SetAction8(ScriptLocalization.DlcHeretek.ActionMoveGamepadCursor, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_STICK)
                .SetAction7(ScriptLocalization.DlcHeretek.ActionCameraZoomRotate, I2LocalizationConfig.GLOBAL_ACTION.G_RIGHT_STICK)
                .SetAction6(ScriptLocalization.DlcHeretek.ActionPrevNextUnit, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_SHOULDER_1_AND_RIGHT_SHOULDER_1)
                .SetAction5(ScriptLocalization.UI.StartBattle, I2LocalizationConfig.GLOBAL_ACTION.G_ACTION_TOP_ROW_1)
                ;
            // Uses the MOVE cursor state, the same one the unit control context shows; the attack
            // skill contexts pass ATTACK instead.
            yield return new GameContextBehaviourCameraShowGamepadCursor(HUDGamepadCursor.STATE.MOVE);
        }
    }
}
