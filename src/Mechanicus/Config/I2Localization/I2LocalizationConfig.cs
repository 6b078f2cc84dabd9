namespace Mechanicus.Config.I2Localization
{
    public static class I2LocalizationConfig
    {
        /// <summary>
        /// The game's input actions, each shown by its button in the controller hints.
        /// </summary>
        public enum GLOBAL_ACTION
        {
            NONE,
            G_CANCEL,
            G_SUBMIT,
            G_LEFT_SHOULDER_1,
            G_RIGHT_SHOULDER_1,
            G_LEFT_SHOULDER_1_AND_RIGHT_SHOULDER_1,
            G_LEFT_STICK,
            G_RIGHT_STICK,
            G_DPAD_LEFT,
            G_ACTION_TOP_ROW_1,
            G_ACTION_TOP_ROW_2
        }
    }
}
