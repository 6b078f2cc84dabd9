/*
 * Gives the battle skill control context a skin 2 controller helper with no actions added, so Open
 * sets no hint slots and Disable clears none; only the open and close calls run.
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
    public class GameContextBattleControlSkill : GameContext<GameContextBattleControlSkill>
    {
        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_2)
                ;
        }
    }
}
