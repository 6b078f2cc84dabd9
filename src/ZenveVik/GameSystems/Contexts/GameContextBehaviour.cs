namespace ZenveVik.GameSystems.Contexts
{
    /// <summary>
    /// One rule that holds while its context is the top layer of a stack.
    /// </summary>
    public abstract class GameContextBehaviour
    {
        /// <summary>
        /// The context became the top layer, or the layer above it was removed.
        /// </summary>
        public abstract void Enable(GameContextSystem.INDEX index);

        /// <summary>
        /// The context stopped being the top layer, covered or removed.
        /// </summary>
        public abstract void Disable(GameContextSystem.INDEX index);

        /// <summary>
        /// The context's layer was removed, after Disable.
        /// </summary>
        public abstract void RemoveLayer();
    }
}
