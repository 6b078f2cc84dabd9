/*
 * Plain data holding a steamApDlcId and a hasInEditor flag.
 */
namespace ZenveVik.Platform
{
    public class PlatformDlc
    {
        public uint steamApDlcId;
        public bool hasInEditor;
    }
}
