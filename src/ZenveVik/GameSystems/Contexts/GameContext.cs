using System.Collections.Generic;
using System.Linq;

namespace ZenveVik.GameSystems.Contexts
{
    /// <summary>
    /// A screen's set of behaviours, built once and kept, so each behaviour keeps its state from
    /// one Enable to the next.
    /// </summary>
    public abstract class GameContext
    {
        private List<GameContextBehaviour> behaviours;

        internal IReadOnlyList<GameContextBehaviour> Behaviours
        {
            get { return behaviours ?? (behaviours = SetupBehaviours().ToList()); }
        }

        /// <summary>
        /// None by default.
        /// </summary>
        protected virtual IEnumerable<GameContextBehaviour> SetupBehaviours()
        {
            yield break;
        }
    }

    /// <summary>
    /// Each context type has one instance.
    /// </summary>
    public abstract class GameContext<T> : GameContext where T : GameContext<T>, new()
    {
        private static T instance;

        public static T Get()
        {
            return instance ?? (instance = new T());
        }
    }
}
