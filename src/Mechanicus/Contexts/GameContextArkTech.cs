/*
 * Sets up the ark tech screen context. A skin 1 controller helper labels both shoulder buttons,
 * and two more behaviours make those same buttons jump to the cohort and mission menus while the
 * context is enabled.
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
    public class GameContextArkTech : GameContext<GameContextArkTech>
    {
        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_1)
                .SetAction7(I2.Loc.ScriptLocalization.DlcHeretek.ActionGoToCohort, I2LocalizationConfig.GLOBAL_ACTION.G_LEFT_SHOULDER_1)
                .SetAction8(I2.Loc.ScriptLocalization.DlcHeretek.ActionGoToMission, I2LocalizationConfig.GLOBAL_ACTION.G_RIGHT_SHOULDER_1)
                ;
            // The hint slots above and these mappings are set apart from each other, so moving a
            // jump to another button means changing both its G_ hint and its CONTROLLER_MAPPING.
            yield return new GameContextBehaviourGoToArkCohort(Dungeon.Data.Libraries.ControllerManager.CONTROLLER_MAPPING.LEFT_SHOULDER_1);
            yield return new GameContextBehaviourGoToArkMission(Dungeon.Data.Libraries.ControllerManager.CONTROLLER_MAPPING.RIGHT_SHOULDER_1);
        }
    }
}
