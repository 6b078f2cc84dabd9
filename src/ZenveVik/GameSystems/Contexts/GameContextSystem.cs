using System.Collections.Generic;

namespace ZenveVik.GameSystems.Contexts
{
    /// <summary>
    /// Keeps a stack of context layers for each index; only the top layer's behaviours are enabled.
    /// </summary>
    public static class GameContextSystem
    {
        public enum INDEX
        {
            MAIN
        }

        private static readonly Dictionary<INDEX, List<GameContext>> layers = new Dictionary<INDEX, List<GameContext>>();

        /// <summary>
        /// Disables the behaviours of the layer it covers, then enables those of the new one.
        /// </summary>
        public static void AddLayer(GameContext context, INDEX index = INDEX.MAIN)
        {
            List<GameContext> stack = GetStack(index);
            if (stack.Count > 0)
                Disable(stack[stack.Count - 1], index);
            stack.Add(context);
            foreach (GameContextBehaviour behaviour in context.Behaviours)
                behaviour.Enable(index);
        }

        /// <summary>
        /// Disables the top layer's behaviours, tells them their layer is removed, then enables the
        /// layer below again.
        /// </summary>
        public static void RemoveLayer(INDEX index = INDEX.MAIN)
        {
            List<GameContext> stack = GetStack(index);
            if (stack.Count == 0)
                return;
            GameContext top = stack[stack.Count - 1];
            stack.RemoveAt(stack.Count - 1);
            Disable(top, index);
            foreach (GameContextBehaviour behaviour in top.Behaviours)
                behaviour.RemoveLayer();
            if (stack.Count > 0)
            {
                foreach (GameContextBehaviour behaviour in stack[stack.Count - 1].Behaviours)
                    behaviour.Enable(index);
            }
        }

        /// <summary>
        /// The top layer, or null when the stack is empty.
        /// </summary>
        public static GameContext GetCurrent(INDEX index = INDEX.MAIN)
        {
            List<GameContext> stack = GetStack(index);
            return stack.Count > 0 ? stack[stack.Count - 1] : null;
        }

        private static void Disable(GameContext context, INDEX index)
        {
            foreach (GameContextBehaviour behaviour in context.Behaviours)
                behaviour.Disable(index);
        }

        private static List<GameContext> GetStack(INDEX index)
        {
            if (layers.TryGetValue(index, out List<GameContext> stack) == false)
            {
                stack = new List<GameContext>();
                layers[index] = stack;
            }
            return stack;
        }
    }
}
