namespace Mechanicus.Dungeon.Data.Level.Room
{
    /// <summary>
    /// The tile set that a room is built from.
    /// </summary>
    public enum TILESET
    {
        NONE,
        TOMB,
        FORGE,
        CAVERN
    }

    /// <summary>
    /// A room: its scene and its tile set.
    /// </summary>
    public class RoomData
    {
        public string sceneName;
        public TILESET tileset;

        public string GetSceneName()
        {
            return sceneName;
        }
    }
}
