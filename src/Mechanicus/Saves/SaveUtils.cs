/*
 * Builds save folder paths and defines the index ranges that sort folders into kinds. -1000 is the
 * report save, kept in a folder with a fixed name instead of its number. -500 to -496 are the five
 * autosaves, and other numbers are normal saves.
 */
using System;
using UnityEngine;
using System.IO;
using Object = UnityEngine.Object;


namespace Mechanicus.Saves
{
	public static class SaveUtils
	{
		public static string DirectorySeparator = Path.DirectorySeparatorChar.ToString();
		public const string SAVE_REPORT_NAME = "SaveReport";
		public const int SAVE_REPORT_INDEX = -1000;
		public const int AUTOSAVE_REPORT_INDEX = -500;
		public const int AUTOSAVE_NUMBER = 5;
		public const int AUTOSAVE_MINIMUM_DURATION_INTERVAL = 15 * 60; //15 min
		
		public static string GetRootSavePath()
		{
			return Application.persistentDataPath + DirectorySeparator + "Saves";
		}

		public static string GetProfilePath(int index)
		{
			if (index == SAVE_REPORT_INDEX)
			{
				return GetRootSavePath() + DirectorySeparator + SAVE_REPORT_NAME;
			}
			return GetRootSavePath() + DirectorySeparator + index;
		}
		
		/// <summary>
		/// A null object yields Guid.Empty.
		/// </summary>
		public static Guid GetGuid(IObjectUnique obj)
		{
			if (obj == null)
			{
				return Guid.Empty;
			}

			return obj.GetGuid();
		}

		/// <summary>
		/// True for -500 through -496 inclusive.
		/// </summary>
		public static bool IsIndexAutosave(int index)
		{
			if (index >= AUTOSAVE_REPORT_INDEX && index < AUTOSAVE_REPORT_INDEX + AUTOSAVE_NUMBER)
			{
				return true;
			}

			return false;
		}
	}
	
}
