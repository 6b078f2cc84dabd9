namespace Mechanicus.Saves
{
    /// <summary>
    /// The outcome of a save, load or delete, with a message that says what failed.
    /// </summary>
    public class SaveResult
    {
        public enum STATE
        {
            SUCCESS,
            FAIL
        }

        public STATE state;
        public string message;

        public SaveResult(STATE state, string message = null)
        {
            this.state = state;
            this.message = message;
        }
    }
}
