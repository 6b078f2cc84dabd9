/*
 * Gives each language term a static property, grouped in a nested class per category, so code can
 * read a translation as ScriptLocalization.UI.BtnClose instead of writing the key. No value is
 * stored: each getter calls LocalizationManager.GetTranslation with its fixed key each time it is
 * read, so the result follows the language in use at that moment. In every getter shown, the key
 * is the nested class's name, a slash, then the property's name. The getters return whatever
 * GetTranslation returns and, unlike TranslateAndFormat, never fall back to the key itself.
 */
namespace I2.Loc
{
    /// <summary>
    /// The project's language terms, each read through LocalizationManager as "Category/Term".
    /// </summary>
    public static class ScriptLocalization
    {
        /// <summary>
        /// Renaming a property here leaves its key unchanged, because the key is the string literal
        /// and not the name; change both to keep them matching.
        /// </summary>
        public static class Game
        {
            public static string MainMenuNewGame { get { return LocalizationManager.GetTranslation("Game/MainMenuNewGame"); } }
            public static string SaveStateAutosave { get { return LocalizationManager.GetTranslation("Game/SaveStateAutosave"); } }
            public static string SaveStateDateFormat { get { return LocalizationManager.GetTranslation("Game/SaveStateDateFormat"); } }
            public static string SaveStateDefaultName { get { return LocalizationManager.GetTranslation("Game/SaveStateDefaultName"); } }
            public static string SaveStateInMission { get { return LocalizationManager.GetTranslation("Game/SaveStateInMission"); } }
        }

        public static class HUB
        {
            public static string AwakeningLevel { get { return LocalizationManager.GetTranslation("HUB/AwakeningLevel"); } }
            /// <summary>
            /// Underscores in a name are part of the term, so the key keeps them too, as in
            /// "HUB/Mission_Preview_Go".
            /// </summary>
            public static string Mission_Preview_Go { get { return LocalizationManager.GetTranslation("HUB/Mission_Preview_Go"); } }
            public static string ShipName { get { return LocalizationManager.GetTranslation("HUB/ShipName"); } }
        }

        public static class UI
        {
            public static string BtnCancel { get { return LocalizationManager.GetTranslation("UI/BtnCancel"); } }
            public static string BtnClose { get { return LocalizationManager.GetTranslation("UI/BtnClose"); } }
            public static string BtnValidate { get { return LocalizationManager.GetTranslation("UI/BtnValidate"); } }
            public static string StartBattle { get { return LocalizationManager.GetTranslation("UI/StartBattle"); } }
        }

        /// <summary>
        /// This is the largest group, with nineteen terms; a new term goes in the class named after
        /// its category, with its key written the same way.
        /// </summary>
        public static class DlcHeretek
        {
            public static string ActionCameraZoomRotate { get { return LocalizationManager.GetTranslation("DlcHeretek/ActionCameraZoomRotate"); } }
            public static string ActionConfirm { get { return LocalizationManager.GetTranslation("DlcHeretek/ActionConfirm"); } }
            public static string ActionDeploy { get { return LocalizationManager.GetTranslation("DlcHeretek/ActionDeploy"); } }
            public static string ActionGoToCohort { get { return LocalizationManager.GetTranslation("DlcHeretek/ActionGoToCohort"); } }
            public static string ActionGoToMission { get { return LocalizationManager.GetTranslation("DlcHeretek/ActionGoToMission"); } }
            public static string ActionGoToTech { get { return LocalizationManager.GetTranslation("DlcHeretek/ActionGoToTech"); } }
            public static string ActionHoldNoosphere { get { return LocalizationManager.GetTranslation("DlcHeretek/ActionHoldNoosphere"); } }
            public static string ActionHoldSkillBar { get { return LocalizationManager.GetTranslation("DlcHeretek/ActionHoldSkillBar"); } }
            public static string ActionMove { get { return LocalizationManager.GetTranslation("DlcHeretek/ActionMove"); } }
            public static string ActionMoveGamepadCursor { get { return LocalizationManager.GetTranslation("DlcHeretek/ActionMoveGamepadCursor"); } }
            public static string ActionMoveToRoom { get { return LocalizationManager.GetTranslation("DlcHeretek/ActionMoveToRoom"); } }
            public static string ActionNavigate { get { return LocalizationManager.GetTranslation("DlcHeretek/ActionNavigate"); } }
            public static string ActionOpenCanticles { get { return LocalizationManager.GetTranslation("DlcHeretek/ActionOpenCanticles"); } }
            public static string ActionPrevNextUnit { get { return LocalizationManager.GetTranslation("DlcHeretek/ActionPrevNextUnit"); } }
            public static string ActionSelectRoom { get { return LocalizationManager.GetTranslation("DlcHeretek/ActionSelectRoom"); } }
            public static string ActionUseSkill { get { return LocalizationManager.GetTranslation("DlcHeretek/ActionUseSkill"); } }
            public static string Game_Difficulty_Settings_Reset { get { return LocalizationManager.GetTranslation("DlcHeretek/Game_Difficulty_Settings_Reset"); } }
            public static string Game_Difficulty_Settings_Validate { get { return LocalizationManager.GetTranslation("DlcHeretek/Game_Difficulty_Settings_Validate"); } }
            public static string Game_SaveIronmanName { get { return LocalizationManager.GetTranslation("DlcHeretek/Game_SaveIronmanName"); } }
        }
    }
}
