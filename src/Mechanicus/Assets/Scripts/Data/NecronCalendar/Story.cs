using System.Collections.Generic;

namespace Mechanicus.Assets.Scripts.Data.NecronCalendar
{
    /// <summary>
    /// The campaign's progress: the missions done and the overall countdown.
    /// </summary>
    public class Story
    {
        public List<string> missionsDone = new List<string>();
        public float OverallNecronCountdown;

        public List<string> GetMissionsDone()
        {
            return missionsDone;
        }
    }
}
