/*
 * Sets up targeting for the servoskull skill with the same layout as the single-target attack
 * context. A skin 2 helper shows cursor, camera, unit cycling, cancel and use skill hints, and the
 * gamepad cursor is shown in its attack state.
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
    public class GameContextBattleSkillServoskull : GameContext<GameContextBattleSkillServoskull>
    {
        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_2)
                .SetAction8(ScriptLocalization.DlcHeretek.ActionMoveGamepadCursor, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_STICK)
                .SetAction7(ScriptLocalization.DlcHeretek.ActionCameraZoomRotate, I2LocalizationConfig.GLOBAL_ACTION.G_RIGHT_STICK)
                .SetAction4(ScriptLocalization.DlcHeretek.ActionPrevNextUnit, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_SHOULDER_1_AND_RIGHT_SHOULDER_1)
                .SetAction2(ScriptLocalization.UI.BtnCancel, I2LocalizationConfig.GLOBAL_ACTION.G_CANCEL)
                .SetAction1(ScriptLocalization.DlcHeretek.ActionUseSkill, I2LocalizationConfig.GLOBAL_ACTION.G_SUBMIT)
                ;
            // ATTACK is also what single-target attacks pass, but changing it here only affects
            // the cursor of this context.
            yield return new GameContextBehaviourCameraShowGamepadCursor(HUDGamepadCursor.STATE.ATTACK);
        }
    }
}
