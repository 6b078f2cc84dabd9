using I2.Loc;

namespace Mechanicus
{
    public static class StringExtensions
    {
        /// <summary>
        /// string.Format on this string.
        /// </summary>
        public static string Format(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>
        /// Translates this term, or keeps it when the language data lacks it, then formats it.
        /// </summary>
        public static string TranslateAndFormat(this string term, params object[] args)
        {
            return (LocalizationManager.GetTranslation(term) ?? term).Format(args);
        }
    }
}
