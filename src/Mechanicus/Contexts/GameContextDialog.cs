/*
 * A dialog context whose only behaviour saves the selected UI object on disable and restores it on
 * enable.
 */
using System.Collections.Generic;
using ZenveVik.GameSystems.Contexts;

namespace Mechanicus.Contexts
{
    public class GameContextDialog : GameContext<GameContextDialog>
    {
        public GameContextDialog()
        {
        }

        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourSelectableSave();
        }
    }
}
