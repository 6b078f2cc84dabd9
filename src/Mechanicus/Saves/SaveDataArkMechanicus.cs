using Mechanicus.Assets.Scripts.Data.NecronCalendar;

namespace Mechanicus.Saves
{
    /// <summary>
    /// The campaign's part of a save: its story and its settings.
    /// </summary>
    public class SaveDataArkMechanicus : SaveData
    {
        public Story story;
        public CampaignSettings Settings;

        /// <summary>
        /// A new campaign: no mission done, countdown 0, not ironman, achievements allowed.
        /// </summary>
        public static SaveDataArkMechanicus GetDefault()
        {
            return new SaveDataArkMechanicus
            {
                story = new Story(),
                Settings = new CampaignSettings()
            };
        }
    }
}
