/*
 * Plain data pairing an achievement identifier with its description.
 */
namespace ZenveVik.Platform
{
    public class PlatformAchievement
    {
        public string identifier;
        public string description;
    }
}
