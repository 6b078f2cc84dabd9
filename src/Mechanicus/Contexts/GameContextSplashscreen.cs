/*
 * A context type that declares only an empty constructor and no overrides.
 */
using ZenveVik.GameSystems.Contexts;

namespace Mechanicus.Contexts
{
    public class GameContextSplashscreen : GameContext<GameContextSplashscreen>
    {
        public GameContextSplashscreen()
        {
        }
    }
}
