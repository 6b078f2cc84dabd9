namespace Mechanicus.Saves
{
    /// <summary>
    /// One part of a save slot, written to its own file.
    /// </summary>
    public abstract class SaveData
    {
        /// <summary>
        /// Called after the part is read back from its file.
        /// </summary>
        public virtual void DataLoaded()
        {
        }
    }
}
