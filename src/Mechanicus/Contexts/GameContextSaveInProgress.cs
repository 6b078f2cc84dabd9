/*
 * A context with an empty constructor whose SetupBehaviours yields nothing, adding no behaviours
 * of its own.
 */
using System.Collections.Generic;
using ZenveVik.GameSystems.Contexts;

namespace Mechanicus.Contexts
{
    public class GameContextSaveInProgress : GameContext<GameContextSaveInProgress>
    {
        public GameContextSaveInProgress()
        {
        }

        protected override IEnumerable<GameContextBehaviour> SetupBehaviours() { yield break; }
    }
}
