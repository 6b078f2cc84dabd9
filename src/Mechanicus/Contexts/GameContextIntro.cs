/*
 * A context with an empty constructor whose SetupBehaviours yields no behaviours.
 */
using System.Collections.Generic;
using ZenveVik.GameSystems.Contexts;

namespace Mechanicus.Contexts
{

    public class GameContextIntro : GameContext<GameContextIntro>
    {
        public GameContextIntro()
        {
        }

        protected override IEnumerable<GameContextBehaviour> SetupBehaviours() { yield break; }
    }
}
