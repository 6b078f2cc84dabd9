/*
 * Sets up the skill bar context. A skin 2 helper shows a navigate hint on the left stick and the
 * skill bar hold hint, and a second behaviour stops the gamepad from moving the camera while the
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
    public class GameContextBattleSkillBar : GameContext<GameContextBattleSkillBar>
    {
        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_2)
                .SetAction8(ScriptLocalization.DlcHeretek.ActionNavigate, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_STICK)
                .SetAction6(ScriptLocalization.DlcHeretek.ActionHoldSkillBar, I2LocalizationConfig.GLOBAL_ACTION.NONE)
                ;
            // Disabling the context gives camera movement back, as long as a camera task exists at
            // that moment.
            yield return new GameContextBehaviourCameraDisableMoveGamepad();
        }
    }
}
