/*
 * A context whose only behaviour records the selected UI object when disabled and selects it again
 * when enabled.
 */
using System.Collections.Generic;
using ZenveVik.GameSystems.Contexts;

namespace Mechanicus.Contexts
{
    public class GameContextMainMenu : GameContext<GameContextMainMenu>
    {
        public GameContextMainMenu()
        {
        }

        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourSelectableSave();
        }
    }
}
