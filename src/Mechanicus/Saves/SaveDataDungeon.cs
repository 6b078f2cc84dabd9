namespace Mechanicus.Saves
{
    /// <summary>
    /// The dungeon's part of a save: the mission under way.
    /// </summary>
    public class SaveDataDungeon : SaveData
    {
        public State state;

        public class State
        {
            public Mission mission;
        }

        public class Mission
        {
            /// <summary>
            /// A language term.
            /// </summary>
            public string missionName;
        }
    }
}
