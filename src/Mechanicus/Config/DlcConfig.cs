/*
 * Declares two static PlatformDlc entries that differ only in hasInEditor, which is true for the
 * first and false for the second.
 */
using ZenveVik.Platform;
using I2.Loc;

namespace Mechanicus.Config
{
	public static class DlcConfig
	{
		public static PlatformDlc DLC_OMNISSIAH_EDITION = new PlatformDlc
		{
			steamApDlcId = 0,
			hasInEditor = true
		};

		public static PlatformDlc DLC_HERETECK = new PlatformDlc
		{
			steamApDlcId = 0,
			hasInEditor = false
		};
	}
}
