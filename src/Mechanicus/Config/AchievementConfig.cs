/*
 * Holds the game's achievement definitions as public static PlatformAchievement instances, each
 * built from an identifier and a literal English description, plus one settings check. The fields
 * carry data only; nothing in this class unlocks or reports an achievement.
 * AchievementUnlockConstraint reads the active save through SaveManager.Get(), then dataArk, then
 * Settings, and reports whether those settings disable achievements.
 */
using ZenveVik.Platform;
using I2.Loc;

namespace Mechanicus.Config
{
	public static class AchievementConfig
	{
		/// <summary>
		/// Identifiers run from ACH_BASE_1 to ACH_BASE_35 with no gaps, and each one repeats the
		/// name of the field holding it.
		/// </summary>
		public static PlatformAchievement ACH_BASE_1 = new PlatformAchievement
		{
			identifier = "ACH_BASE_1",
			description = "Survive the first mission"
		};

		/// <summary>
		/// Entries 2 through 6 each stand for defeating one named foe.
		/// </summary>
		public static PlatformAchievement ACH_BASE_2 = new PlatformAchievement
		{
			identifier = "ACH_BASE_2",
			description = "Defeat Agrolekh"
		};

		public static PlatformAchievement ACH_BASE_3 = new PlatformAchievement
		{
			identifier = "ACH_BASE_3",
			description = "Defeat Ekropis"
		};

		public static PlatformAchievement ACH_BASE_4 = new PlatformAchievement
		{
			identifier = "ACH_BASE_4",
			description = "Defeat Ubjao"
		};

		public static PlatformAchievement ACH_BASE_5 = new PlatformAchievement
		{
			identifier = "ACH_BASE_5",
			description = "Defeat Mhelob"
		};

		public static PlatformAchievement ACH_BASE_6 = new PlatformAchievement
		{
			identifier = "ACH_BASE_6",
			description = "Defeat Neftusk"
		};

		/// <summary>
		/// Entries 7 and 8 both count complete Discipline trees on a single Tech-Priest, so a
		/// Tech-Priest who meets the two-tree condition of 8 also meets the one-tree condition of
		/// 7.
		/// </summary>
		public static PlatformAchievement ACH_BASE_7 = new PlatformAchievement
		{
			identifier = "ACH_BASE_7",
			description = "Have a Tech-Priest unlock a full Discipline tree"
		};

		public static PlatformAchievement ACH_BASE_8 = new PlatformAchievement
		{
			identifier = "ACH_BASE_8",
			description = "Have a Tech-Priest unlock two full Discipline trees"
		};

		public static PlatformAchievement ACH_BASE_9 = new PlatformAchievement
		{
			identifier = "ACH_BASE_9",
			description = "Reach 50% in the awakening gauge"
		};

		public static PlatformAchievement ACH_BASE_10 = new PlatformAchievement
		{
			identifier = "ACH_BASE_10",
			description = "Complete a mission without using any Canticles"
		};

		public static PlatformAchievement ACH_BASE_11 = new PlatformAchievement
		{
			identifier = "ACH_BASE_11",
			description = "Find and unlock a hidden moment"
		};

		/// <summary>
		/// Entries 12 and 13 are cohort size thresholds of four and six Tech-Priests, so reaching
		/// six also passes four.
		/// </summary>
		public static PlatformAchievement ACH_BASE_12 = new PlatformAchievement
		{
			identifier = "ACH_BASE_12",
			description = "Reach a four Tech-Priest cohort"
		};

		public static PlatformAchievement ACH_BASE_13 = new PlatformAchievement
		{
			identifier = "ACH_BASE_13",
			description = "Reach a six Tech-Priest cohort"
		};

		public static PlatformAchievement ACH_BASE_14 = new PlatformAchievement
		{
			identifier = "ACH_BASE_14",
			description = "ACH_BASE_14"
		};

		/// <summary>
		/// Entries 15 to 20, together with 27 and 28, each mark unlocking one unit type.
		/// </summary>
		public static PlatformAchievement ACH_BASE_15 = new PlatformAchievement
		{
			identifier = "ACH_BASE_15",
			description = "Unlock Skitarii Ranger Alpha"
		};

		public static PlatformAchievement ACH_BASE_16 = new PlatformAchievement
		{
			identifier = "ACH_BASE_16",
			description = "Unlock Skitarii Ranger"
		};

		public static PlatformAchievement ACH_BASE_17 = new PlatformAchievement
		{
			identifier = "ACH_BASE_17",
			description = "Unlock Skitarii Vanguard Alpha"
		};

		public static PlatformAchievement ACH_BASE_18 = new PlatformAchievement
		{
			identifier = "ACH_BASE_18",
			description = "Unlock Skitarii Vanguard"
		};

		public static PlatformAchievement ACH_BASE_19 = new PlatformAchievement
		{
			identifier = "ACH_BASE_19",
			description = "Unlock Kataphron Breacher"
		};

		public static PlatformAchievement ACH_BASE_20 = new PlatformAchievement
		{
			identifier = "ACH_BASE_20",
			description = "Unlock Kastelan Robot"
		};

		public static PlatformAchievement ACH_BASE_21 = new PlatformAchievement
		{
			identifier = "ACH_BASE_21",
			description = "Defeat Szaregon"
		};

		/// <summary>
		/// Entry 22 narrows 21 to the same defeat, but only before the final countdown.
		/// </summary>
		public static PlatformAchievement ACH_BASE_22 = new PlatformAchievement
		{
			identifier = "ACH_BASE_22",
			description = "Defeat Szaregon before the final countdown"
		};

		/// <summary>
		/// Entries 23 and 24 name the two sides of one choice.
		/// </summary>
		public static PlatformAchievement ACH_BASE_23 = new PlatformAchievement
		{
			identifier = "ACH_BASE_23",
			description = "Side with Videx"
		};

		public static PlatformAchievement ACH_BASE_24 = new PlatformAchievement
		{
			identifier = "ACH_BASE_24",
			description = "Side with Scaevola"
		};

		public static PlatformAchievement ACH_BASE_25 = new PlatformAchievement
		{
			identifier = "ACH_BASE_25",
			description = "Complete the game in hard mod"
		};

		public static PlatformAchievement ACH_BASE_26 = new PlatformAchievement
		{
			identifier = "ACH_BASE_26",
			description = "Complete the game in impossible mod"
		};

		public static PlatformAchievement ACH_BASE_27 = new PlatformAchievement
		{
			identifier = "ACH_BASE_27",
			description = "Unlock Sicarian Infiltrator"
		};

		public static PlatformAchievement ACH_BASE_28 = new PlatformAchievement
		{
			identifier = "ACH_BASE_28",
			description = "Unlock Sicarian Rustalker"
		};

		/// <summary>
		/// Entries 29 to 32 each tie a full completion to one setting fixed at the start of a game.
		/// </summary>
		public static PlatformAchievement ACH_BASE_29 = new PlatformAchievement
		{
			identifier = "ACH_BASE_29",
			description = "Complete the game with the setting Only melee weapon selected at the start of a game"
		};

		public static PlatformAchievement ACH_BASE_30 = new PlatformAchievement
		{
			identifier = "ACH_BASE_30",
			description = "Complete the game with the setting AoE weapon disabled at the start of a game"
		};

		public static PlatformAchievement ACH_BASE_31 = new PlatformAchievement
		{
			identifier = "ACH_BASE_31",
			description = "Complete the game with the setting Blackstone at start equals 0 at the start of a game"
		};

		public static PlatformAchievement ACH_BASE_32 = new PlatformAchievement
		{
			identifier = "ACH_BASE_32",
			description = "Complete the game with the setting Canticle number equals 0 at the start of a game"
		};

		/// <summary>
		/// Entries 33 to 35 each need a mode or content option to be active for a full completion.
		/// </summary>
		public static PlatformAchievement ACH_BASE_33 = new PlatformAchievement
		{
			identifier = "ACH_BASE_33",
			description = "Complete the game with the Ironman mod activated"
		};

		public static PlatformAchievement ACH_BASE_34 = new PlatformAchievement
		{
			identifier = "ACH_BASE_34",
			description = "Complete the game with the permadeath mod activated"
		};

		public static PlatformAchievement ACH_BASE_35 = new PlatformAchievement
		{
			identifier = "ACH_BASE_35",
			description = "Complete the game with the Heretek content activated"
		};

        /// <summary>
        /// Returns true only when the current save's settings report that achievements are
        /// disabled; if no save manager, dataArk or Settings is present, the answer is false.
        /// </summary>
        public static bool AchievementUnlockConstraint(){
            // The || chain short-circuits, so dataArk is read only once Get() is non-null and
            // Settings only once dataArk is; without that order a missing link would throw a
            // NullReferenceException. Get() is called again for each link rather than cached.
            if(Saves.SaveManager.Get() == null || Saves.SaveManager.Get().dataArk == null || Saves.SaveManager.Get().dataArk.Settings == null){
                return false;
            }
            // Past the guard the result mirrors AchievementsDisabled(): settings that disable
            // achievements give true, and all others give false.
            if(Saves.SaveManager.Get().dataArk.Settings.AchievementsDisabled()){
                return true;
            }
            return false;    
        }
    }
}
