using UnityEngine;

namespace Mechanicus.Dungeon.HUD
{
    /// <summary>
    /// The battle HUD's gamepad cursor, in its moving or its attacking look.
    /// </summary>
    public class HUDGamepadCursor : MonoBehaviour
    {
        public enum STATE
        {
            MOVE,
            ATTACK
        }

        public STATE state;
    }
}
