using Mechanicus.Dungeon.Data.Level.Room;

namespace Mechanicus.Saves
{
    /// <summary>
    /// The battle's part of a save: the room that the battle is fought in.
    /// </summary>
    public class SaveDataBattle : SaveData
    {
        public State state;

        public class State
        {
            public BattleData battleData;
        }

        public class BattleData
        {
            public RoomData roomData;
        }
    }
}
