/*
 * Yields no behaviours at all, because SetupBehaviours ends at once; this context therefore adds
 * no controller helper and no button handlers.
 */
using ZenveVik.GameSystems.Contexts;
using Mechanicus.Config.I2Localization;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.UI;
using System.Collections.Generic;

namespace Mechanicus.Contexts
{
    public class GameContextArkCohortColorCustom : GameContext<GameContextArkCohortColorCustom>
    {
        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield break;
        }
    }
}
