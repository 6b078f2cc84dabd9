namespace Mechanicus.Saves
{
    /// <summary>
    /// The settings chosen for a campaign, kept in its save.
    /// </summary>
    public class CampaignSettings
    {
        public bool IronmanMod;
        public bool achievementsDisabled;

        public bool AchievementsDisabled()
        {
            return achievementsDisabled;
        }
    }
}
