/*
 * Sets up targeting for a single-target attack skill. A skin 2 helper shows cursor and camera
 * stick hints, unit cycling on the shoulders in slot 4, cancel and use skill, and the gamepad
 * cursor is shown in its attack state while the context is enabled.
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
    public class GameContextBattleSkillAttackSingleTarget : GameContext<GameContextBattleSkillAttackSingleTarget>
    {
        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            // Unit cycling sits in slot 4 here but in slot 6 during deployment, so the same hint
            // can land in a different slot depending on the context.
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_2)
                .SetAction8(ScriptLocalization.DlcHeretek.ActionMoveGamepadCursor, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_STICK)
                .SetAction7(ScriptLocalization.DlcHeretek.ActionCameraZoomRotate, I2LocalizationConfig.GLOBAL_ACTION.G_RIGHT_STICK)
                .SetAction4(ScriptLocalization.DlcHeretek.ActionPrevNextUnit, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_SHOULDER_1_AND_RIGHT_SHOULDER_1)
                .SetAction2(ScriptLocalization.UI.BtnCancel, I2LocalizationConfig.GLOBAL_ACTION.G_CANCEL)
                .SetAction1(ScriptLocalization.DlcHeretek.ActionUseSkill, I2LocalizationConfig.GLOBAL_ACTION.G_SUBMIT)
                ;
            yield return new GameContextBehaviourCameraShowGamepadCursor(HUDGamepadCursor.STATE.ATTACK);
        }
    }
}
