/*
 * A context with an empty constructor whose SetupBehaviours yields nothing, so it adds no
 * behaviours of its own.
 */
using System.Collections.Generic;
using ZenveVik.GameSystems.Contexts;

namespace Mechanicus.Contexts
{
    public class GameContextDungeonTutorial : GameContext<GameContextDungeonTutorial>
    {
        public GameContextDungeonTutorial()
        {
        }

        protected override IEnumerable<GameContextBehaviour> SetupBehaviours() { yield break; }
    }
}
