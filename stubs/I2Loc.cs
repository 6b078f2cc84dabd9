// Stand-in for I2 Localization's runtime (I2.Loc.LocalizationManager): reads the project's
// language data, Resources/I2Languages.csv beside the program (a header, then term,English), and
// answers null for a term it does not hold.
using System;
using System.Collections.Generic;
using System.IO;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        private static Dictionary<string, string> terms;

        public static string GetTranslation(string term)
        {
            if (terms == null)
            {
                terms = new Dictionary<string, string>();
                string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "I2Languages.csv"));
                for (int i = 1; i < lines.Length; i++)
                {
                    int comma = lines[i].IndexOf(',');
                    if (comma > 0)
                        terms[lines[i].Substring(0, comma)] = lines[i].Substring(comma + 1);
                }
            }
            terms.TryGetValue(term, out string text);
            return text;
        }
    }
}
