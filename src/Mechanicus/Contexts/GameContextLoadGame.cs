/*
 * A context that first opens a skin 1 controller helper with no action prompts. It then saves the
 * selected UI object on disable and restores it on enable.
 */
using System.Collections.Generic;
using ZenveVik.GameSystems.Contexts;
using Mechanicus.UI;
using Mechanicus.Config.I2Localization;
using I2.Loc;


namespace Mechanicus.Contexts
{
    public class GameContextLoadGame : GameContext<GameContextLoadGame>
    {
        public GameContextLoadGame()
        {
        }

        protected override IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield return new GameContextBehaviourControllerHelperOpen().SetSkin(ControllerHelper.SKIN.SKIN_1);
            yield return new GameContextBehaviourSelectableSave();
        }
    }
}
