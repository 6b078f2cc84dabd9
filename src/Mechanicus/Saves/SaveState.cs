/*
 * Represents one save folder: a header record kept in SaveState.sav plus up to three serialized
 * game-data parts (ark, dungeon, battle). Each part can have a .ref companion file that holds the
 * Unity objects the serializer pulled out. LoadInfo reads only the header; Load then reads the
 * parts that the header's state says exist, reading each ref file before its data file. Save works
 * on a copy of the header: it writes the requested parts, fills in display fields and checksums,
 * writes the header last, and copies the header back only on success. Display helpers build list
 * strings from the header alone.
 */
using System;
using Sirenix.Serialization;
using UnityEngine;
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Level.Room;
using Mechanicus.Assets.Scripts.Data.NecronCalendar;
using Object = UnityEngine.Object;
using I2.Loc;
using System.IO;

namespace Mechanicus.Saves
{
    public class SaveState
    {
        /// <summary>
        /// Header file name; SaveManager treats a folder as a save only when this file exists.
        /// </summary>
        public const string FILE_SAVE_STATE = "SaveState.sav";
        private const string FILE_META = "Meta.sav";
        private const string FILE_DUNGEON = "Dungeon.sav";
        private const string FILE_BATTLE = "Battle.sav";
		/// <summary>
		/// Appended to a part's file name to name its companion file of Unity object references.
		/// </summary>
		private const string FILE_SUFFIX_REF = ".ref";

        /// <summary>
        /// Chooses which parts a Save or Delete call covers; ALL means every part.
        /// </summary>
        public enum SAVE_DATA
        {
            ALL,
            ARK_MECHANICUS,
            DUNGEON,
            BATTLE
        }
        
        /// <summary>
        /// The header is a struct and is copied on assignment; Save relies on this to leave it
        /// unchanged when a save fails.
        /// </summary>
        public Data data;
        
        public SaveDataArkMechanicus dataArk;
        public SaveDataDungeon dataDungeon;
        public SaveDataBattle dataBattle;

		/// <summary>
		/// Fills only the header and the ark part; dungeon and battle stay null, and nothing is
		/// written to disk until Save runs.
		/// </summary>
		public static SaveState Create(int index, Data.TYPE type)
        {
            SaveState state = new SaveState
            {
                data = GetDefaultData(index, type),
                dataArk = SaveDataArkMechanicus.GetDefault(),
            };

            return state;
        }

        /// <summary>
        /// Both dates start at the same moment; new saves use JSON and start in the ARK_MECHANICUS
        /// state.
        /// </summary>
        private static Data GetDefaultData(int index, Data.TYPE type)
        {
            return new Data
            {
                type = type,
                dateCreated = DateTime.Now,
                dateUpdated = DateTime.Now,
                index = index,
                format = DataFormat.JSON,
                state = Data.STATE.ARK_MECHANICUS,
            };
        }

		/// <summary>
		/// Always returns false, so each CheckCrc32() &amp;&amp; ... test in Save is false and
		/// checksum results never make a save fail.
		/// </summary>
		private bool CheckCrc32()
		{
			return false;
		}

		public bool IsState(Data.STATE state)
        {
            if (data.state == state)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads only the header, always as JSON, from the folder for the given index rather than
        /// data.index. On any error it keeps the current data and returns FAIL with the exception
        /// message.
        /// </summary>
        public void LoadInfo(int index, out SaveResult result)
        {
            Data saveInfo = data;
            try
            {
                using (FileStream fs =
                    new FileStream(GetPath(index) + FILE_SAVE_STATE, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (BinaryReader reader = new BinaryReader(fs))
                {
                    saveInfo = SerializationUtility.DeserializeValue<Data>(reader.BaseStream, DataFormat.JSON);
                }
            }
            catch (Exception e)
            {
                result = new SaveResult(SaveResult.STATE.FAIL, "Error when loading the save info " + e.Message);
                return;
            }

            data = saveInfo;
            result = new SaveResult(SaveResult.STATE.SUCCESS);
        }

        /// <summary>
        /// Sets the state from the part just saved (ALL leaves it unchanged), stamps dateUpdated,
        /// and overwrites SaveState.sav with the JSON header. The header comes in by ref so the
        /// caller's copy also gets the new state and date.
        /// </summary>
        void SaveInfo(ref Data saveInfo, SAVE_DATA saveData, out SaveResult result)
        {
            switch (saveData)
            {
                case SAVE_DATA.ARK_MECHANICUS:
                    saveInfo.state = Data.STATE.ARK_MECHANICUS;
                    break;
                case SAVE_DATA.DUNGEON:
                    saveInfo.state = Data.STATE.DUNGEON;
                    break;
                case SAVE_DATA.BATTLE:
                    saveInfo.state = Data.STATE.BATTLE;
                    break;
			}

            saveInfo.dateUpdated = DateTime.Now;
            try
            {
                var bytes = SerializationUtility.SerializeValue(saveInfo, DataFormat.JSON);
                using (FileStream fs = new FileStream(GetPath(saveInfo.index) + FILE_SAVE_STATE, FileMode.Create, FileAccess.Write, FileShare.Write))
                using (BinaryWriter writer = new BinaryWriter(fs))
                {
                    writer.Write(bytes);
                }
            }
            catch (Exception e)
            {
                result = new SaveResult(SaveResult.STATE.FAIL, "Fail to serialize the save info data " + e.Message);
                return;
            }
            result = new SaveResult(SaveResult.STATE.SUCCESS);
        }
        
        /// <summary>
        /// Loads parts cumulatively by state: ARK_MECHANICUS reads meta, DUNGEON adds dungeon, and
        /// BATTLE adds battle. It stops at the first failure, and any parts read before that point
        /// have already been replaced.
        /// </summary>
        public void Load(out SaveResult result)
        {
            switch (data.state)
            {
                case Data.STATE.ARK_MECHANICUS:
                    Load(ref dataArk, FILE_META, out result);
                    if (result.state == SaveResult.STATE.FAIL)
                    {
                        return;
                    }
                    break;
                case Data.STATE.DUNGEON:
                    Load(ref dataArk, FILE_META, out result);
                    if (result.state == SaveResult.STATE.FAIL)
                    {
                        return;
                    }
                    Load(ref dataDungeon, FILE_DUNGEON, out result);
                    if (result.state == SaveResult.STATE.FAIL)
                    {
                        return;
                    }
                    break;
                case Data.STATE.BATTLE:
                    Load(ref dataArk, FILE_META, out result);
                    if (result.state == SaveResult.STATE.FAIL)
                    {
                        return;
                    }
                    Load(ref dataDungeon, FILE_DUNGEON, out result);
                    if (result.state == SaveResult.STATE.FAIL)
                    {
                        return;
                    }
                    Load(ref dataBattle, FILE_BATTLE, out result);
                    if (result.state == SaveResult.STATE.FAIL)
                    {
                        return;
                    }
                    break;
                // Reached only for a state value outside the three named ones.
                default:
                    result = new SaveResult(SaveResult.STATE.FAIL, "Save state incorect there is nothing to load " + data.index);
                    return;
            }
        }
        
        /// <summary>
        /// Reads the optional ref file first, because its Unity object list must be passed to the
        /// serializer when the data file is read. A missing data file gives FAIL; a missing ref
        /// file is allowed, and the data is then deserialized with no object list. On success the
        /// part's DataLoaded hook runs before SUCCESS is returned. Paths come from data.index.
        /// </summary>
        private void Load<T>(ref T saveData, string filename, out SaveResult result) where T : SaveData
        {
            if (File.Exists(GetPath() + filename) == false)
            {
                result = new SaveResult(SaveResult.STATE.FAIL, "Save file doesn't exist " + GetPath() + filename);
                return;
            }

            List<Object> unityObjects = null;

            try
            {
                if (File.Exists(GetPath() + filename + FILE_SUFFIX_REF))
                {
                    using (FileStream fs =
                        new FileStream(GetPath() + filename + FILE_SUFFIX_REF, FileMode.Open, FileAccess.Read,
                            FileShare.Read))
                    using (BinaryReader reader = new BinaryReader(fs))
                    {
                        // This inner catch reports deserialization errors; the outer one covers
                        // opening the file.
                        try
                        {
                            SaveDataReference saveDataReference =
                                SerializationUtility.DeserializeValue<SaveDataReference>(reader.BaseStream, data.format);
                            unityObjects = saveDataReference.unityObjects;
                        }
                        catch (Exception e)
                        {
                            result = new SaveResult(SaveResult.STATE.FAIL,
                                "Fail to deserialize the save data " + filename + " " + e.Message);
                            return;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                result = new SaveResult(SaveResult.STATE.FAIL,
                    "Fail to deserialize the reference data " + filename + " " + e.Message);
                return;
            }

            try
            {
                // The files were written with BinaryWriter.Write(byte[]), which adds no length
                // prefix, so the raw base stream is read directly.
                using (FileStream fs = new FileStream(GetPath() + filename, FileMode.Open, FileAccess.Read, FileShare.Read))
                using(BinaryReader reader = new BinaryReader(fs))
                {
                    try
                    {
                        saveData = SerializationUtility.DeserializeValue<T>(reader.BaseStream, data.format, unityObjects);
                    } catch (Exception e)
                    {
                        result = new SaveResult(SaveResult.STATE.FAIL, "Fail to deserialize the save data " + filename + " " + e.Message);
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                result = new SaveResult(SaveResult.STATE.FAIL, "Fail to deserialize the save data " + filename + " " + e.Message);
                return;
            }
            saveData.DataLoaded();
            result = new SaveResult(SaveResult.STATE.SUCCESS);
        }

        /// <summary>
        /// ALL removes the whole profile folder recursively. A single part clears its field and
        /// deletes its data and ref files, leaving the header untouched.
        /// </summary>
        public void Delete(SAVE_DATA saveData)
        {
            switch (saveData)
            {
                case SAVE_DATA.ALL:
                    if (Directory.Exists(SaveUtils.GetProfilePath(data.index)))
                    {
                        Directory.Delete(SaveUtils.GetProfilePath(data.index), true);
                    }
                    break;
                case SAVE_DATA.ARK_MECHANICUS:
                    Delete(ref dataArk, FILE_META);
                    break;
                case SAVE_DATA.DUNGEON:
                    Delete(ref dataDungeon, FILE_DUNGEON);
                    break;
                case SAVE_DATA.BATTLE:
                    Delete(ref dataBattle, FILE_BATTLE);
                    break;
			}
        }
        
        /// <summary>
        /// Clears the field first, so the in-memory part is gone even if a file delete throws.
        /// </summary>
        private void Delete<T>(ref T saveData, string filename) where T : SaveData
        {
            saveData = null;
            if (File.Exists(GetPath() + filename + FILE_SUFFIX_REF))
            {
                File.Delete(GetPath() + filename + FILE_SUFFIX_REF);
            }

            if (File.Exists(GetPath() + filename))
            {
                File.Delete(GetPath() + filename);
            }
        }
        
        public void Unload()
        {
        }

        /// <summary>
        /// Works on a copy of the header and copies it back only after the header file is written.
        /// A failure anywhere leaves data as it was, but files already written stay on disk.
        /// </summary>
        public void Save(SAVE_DATA saveData, Data.TYPE type, out SaveResult result, int? overrideIndex = null)
        {
            Data saveInfo = data;
            saveInfo.type = type;
            
            // When moving to a different index, the index is changed before the delete, so the
            // folder removed is any existing one at the target index; this keeps another save's
            // files from mixing in.
            if (overrideIndex.HasValue && saveInfo.index != overrideIndex.Value)
            {
                saveInfo.index = overrideIndex.Value;
                try
                {
                    //Delete the old profile folder
                    if (Directory.Exists(SaveUtils.GetProfilePath(saveInfo.index)))
                    {
                        Directory.Delete(SaveUtils.GetProfilePath(saveInfo.index), true);
                    }
                }
                catch (Exception e)
                {
                    result = new SaveResult(SaveResult.STATE.FAIL, "Fail to delete old profile folder " + e.Message);
                    return;
                }
                
            }
            
            // The target folder must exist before any part file is written into it.
            try
            {
                //Create the profile directory
                if (Directory.Exists(SaveUtils.GetProfilePath(saveInfo.index)) == false)
                {
                    Directory.CreateDirectory(SaveUtils.GetProfilePath(saveInfo.index));
                }
            }
            catch (Exception e)
            {
                result = new SaveResult(SaveResult.STATE.FAIL, "Fail to create the profile folder " + e.Message);
                return;
            }
            
            // currentDeployment comes from the story countdown when the story and its missions
            // list exist; otherwise it is 0.
            if (dataArk != null && dataArk.story != null && dataArk.story.GetMissionsDone() != null) {
                saveInfo.currentDeployment = dataArk.story.OverallNecronCountdown;
            }
            else
            {
                saveInfo.currentDeployment = 0f;
            }
            
            // Clears every checksum first; only the parts written in this call get fresh values,
            // and the rest stay empty.
            saveInfo.crc32Meta = string.Empty;
			saveInfo.crc32MetaRef = string.Empty;
			saveInfo.crc32Dungeon =string.Empty;
			saveInfo.crc32DungeonRef = string.Empty;
			saveInfo.crc32Battle = string.Empty;
			saveInfo.crc32BattleRef = string.Empty;

			switch (saveData)
            {
                // ALL needs every part present, since the helper fails on a null part. For
                // example, a state fresh from Create fails at the dungeon part after meta is
                // already written.
                case SAVE_DATA.ALL:
                    Save(ref saveInfo, dataArk, FILE_META, out result);
                    if (result.state == SaveResult.STATE.FAIL)
                    {
                        return;
                    }
                    Save(ref saveInfo, dataDungeon, FILE_DUNGEON, out result);
                    if (result.state == SaveResult.STATE.FAIL)
                    {
                        return;
                    }
                    Save(ref saveInfo, dataBattle, FILE_BATTLE, out result);
                    if (result.state == SaveResult.STATE.FAIL)
                    {
                        return;
                    }
                    break;
                case SAVE_DATA.ARK_MECHANICUS:
                    Save(ref saveInfo, dataArk, FILE_META, out result);
                    if (result.state == SaveResult.STATE.FAIL)
                    {
                        return;
                    }
					break;
                case SAVE_DATA.DUNGEON:
                    Save(ref saveInfo, dataDungeon, FILE_DUNGEON, out result);
                    if (result.state == SaveResult.STATE.FAIL)
                    {
                        return;
                    }
                    break;
                case SAVE_DATA.BATTLE:
                    Save(ref saveInfo, dataBattle, FILE_BATTLE, out result);
                    if (result.state == SaveResult.STATE.FAIL)
                    {
                        return;
                    }
                    break;
			}

            // missionName shows the current mission only for dungeon or battle saves that have
            // one; otherwise it shows the ship name.
            if (saveData == SAVE_DATA.DUNGEON || saveData == SAVE_DATA.BATTLE)
            {
                if (dataDungeon != null && dataDungeon.state != null && dataDungeon.state.mission != null)
                {
                    saveInfo.missionName = ScriptLocalization.Game.SaveStateInMission.Format() + " " +
                                           dataDungeon.state.mission.missionName.TranslateAndFormat();
                }
                else
                {
                    saveInfo.missionName = ScriptLocalization.HUB.ShipName.Format();
                }
            }
            else
            {
                saveInfo.missionName = ScriptLocalization.HUB.ShipName.Format();
            }

            if (dataArk != null)
            {
                saveInfo.ironman = dataArk.Settings.IronmanMod;
            }

            // dataBattle is non-null here, because the BATTLE case above returns on a null battle
            // part.
            if (saveData == SAVE_DATA.BATTLE)
            {
                saveInfo.battleId = dataBattle.state.battleData.roomData.GetSceneName();
                saveInfo.sector = dataBattle.state.battleData.roomData.tileset;
            }
            
            // The header is written last so it records the checksums and display fields gathered
            // above.
            SaveInfo(ref saveInfo, saveData, out result);
            if (result.state == SaveResult.STATE.FAIL)
            {
                return;
            }
            data = saveInfo;
        }

        /// <summary>
        /// Serializes one part, removes any stale ref file, writes a new ref file only if the
        /// serializer returned Unity objects, then writes the data file. It records the written
        /// files' CRC-32 strings in the matching header fields. A null part fails before anything
        /// is touched.
        /// </summary>
        void Save(ref Data saveInfo, SaveData saveData, string filename, out SaveResult result)
        {
            if (saveData == null)
            {
                result = new SaveResult(SaveResult.STATE.FAIL, "There is no save data to save for " + filename);
                return;
            }
            
            List<Object> unityObjects;
            byte[] bytes;
            try
            {
                bytes = SerializationUtility.SerializeValue(saveData, saveInfo.format, out unityObjects);
            }
            catch (Exception e)
            {
                result = new SaveResult(SaveResult.STATE.FAIL,
                    "Fail to serialize data for " + filename + " " + e.Message);
                return;
            }

            // Deleting first stops a ref file from an earlier save being paired with data that now
            // has no Unity objects.
            try
            {
                if (File.Exists(GetPath(saveInfo.index) + filename + FILE_SUFFIX_REF))
                {
                    File.Delete(GetPath(saveInfo.index) + filename + FILE_SUFFIX_REF);
                }
            }
            catch (Exception e)
            {
                result = new SaveResult(SaveResult.STATE.FAIL,
                    "Fail to delete the reference save file " + e.Message);
                return;
            }
            
            string crc32Ref = string.Empty;
            string crc32File = string.Empty;
            if (unityObjects != null)
            {
                try
                {
                    SaveDataReference saveDataReference = new SaveDataReference(unityObjects);
                    var bytesRef = SerializationUtility.SerializeValue(saveDataReference, saveInfo.format);

                    // Checksum of the bytes in memory, compared below with the checksum of the
                    // file as read back.
                    string crc32 = Crc32Utils.GetCrc32(bytesRef);
					if (CheckCrc32() && crc32 == null) {
						result = new SaveResult(SaveResult.STATE.FAIL,
							"Fail to calculate the CRC-32 for the ref objects " + GetPath(saveInfo.index) +
							filename + FILE_SUFFIX_REF);
						return;
					}

                    using (FileStream fs =
                           new FileStream(GetPath(saveInfo.index) + filename + FILE_SUFFIX_REF, FileMode.Create,
                               FileAccess.Write, FileShare.Write))
                    using (BinaryWriter writer = new BinaryWriter(fs))
                    {
                        writer.Write(bytesRef);
                    }
                    // Reads the file back from disk; null means the checksum could not be
                    // computed.
                    string crcRef = Crc32Utils.GetCrc32(GetPath(saveInfo.index) + filename + FILE_SUFFIX_REF);
					if (CheckCrc32() && crcRef == null)
					{
						result = new SaveResult(SaveResult.STATE.FAIL,
							"Fail to calculate the CRC-32 for the generated file ref objects " + GetPath(saveInfo.index) +
							filename + FILE_SUFFIX_REF);
						return;
                    }

					if (CheckCrc32() && crcRef != crc32)
					{
						result = new SaveResult(SaveResult.STATE.FAIL,
							"The checksum between the data and the generated file are not equals " + GetPath(saveInfo.index) +
							filename + FILE_SUFFIX_REF);
						return;
					}
					// The stored value is the checksum of the file on disk, in lowercase hex.
					crc32Ref = crcRef;
				}
				catch (Exception e)
                {
                    result = new SaveResult(SaveResult.STATE.FAIL, "Fail to serialize the reference data " + GetPath(saveInfo.index) + filename + ".ref message:" + e.Message);
                    return;
                }
            }
            
            try
            {
                string crc32 = Crc32Utils.GetCrc32(bytes);
				if (CheckCrc32() && crc32 == null)
				{
					result = new SaveResult(SaveResult.STATE.FAIL,
						"Fail to calculate the CRC-32 for the ref objects " + GetPath(saveInfo.index) +
						filename);
					return;
				}
                using (FileStream fs = new FileStream(GetPath(saveInfo.index) + filename, FileMode.Create, FileAccess.Write, FileShare.Write))
                using (BinaryWriter writer = new BinaryWriter(fs))
                {
                    writer.Write(bytes);
                }
				string crcFile = Crc32Utils.GetCrc32(GetPath(saveInfo.index) + filename);
				if (CheckCrc32() && crcFile == null)
				{
					result = new SaveResult(SaveResult.STATE.FAIL,
						"Fail to calculate the CRC-32 for the generated file ref objects " + GetPath(saveInfo.index) +
						filename);
					return;
				}

				if (CheckCrc32() && crcFile != crc32)
				{
					result = new SaveResult(SaveResult.STATE.FAIL,
						"The checksum between the data and the generated file are not equals " + GetPath(saveInfo.index) +
						filename);
					return;
				}
				crc32File = crcFile;
				
            }
            catch (Exception e)
            {
                result = new SaveResult(SaveResult.STATE.FAIL, "Fail to serialize the save data " + GetPath(saveInfo.index) + filename + ".ref message:" + e.Message);
                return;
            }

			// filename selects which pair of header fields to fill; crc32Ref stays empty when no
			// ref file was written.
			switch (filename)
			{
				case FILE_META:
					saveInfo.crc32Meta = crc32File;
					saveInfo.crc32MetaRef = crc32Ref;
					break;
				case FILE_DUNGEON:
					saveInfo.crc32Dungeon = crc32File;
					saveInfo.crc32DungeonRef = crc32Ref;
					break;
				case FILE_BATTLE:
					saveInfo.crc32Battle = crc32File;
					saveInfo.crc32BattleRef = crc32Ref;
					break;
			}

            result = new SaveResult(SaveResult.STATE.SUCCESS);
        }
        
        /// <summary>
        /// Path of this save's own folder, taken from data.index.
        /// </summary>
        private string GetPath()
        {
            return GetPath(data.index);
        }

        /// <summary>
        /// Ends with the separator so file names can be appended directly.
        /// </summary>
        private string GetPath(int index)
        {
            return SaveUtils.GetProfilePath(index) + SaveUtils.DirectorySeparator;
        }

        /// <summary>
        /// Uses a fixed day-month-year format, unlike GetName's localized one; when both apply, the
        /// ironman label replaces the report label.
        /// </summary>
        public string GetEditorName()
        {
            string dateTime = "{0:d-M-yyyy - HH:mm}".Format(data.dateUpdated);
            string name;
            if (string.IsNullOrEmpty(data.saveStateName))
            {
                name = GetDefaultName();
            }
            else
            {
                name = data.saveStateName;
            }

            string report = string.Empty;
            if (data.type == Data.TYPE.REPORT)
            {
                report = "Report | ";
            }

            if (data.ironman)
            {
                report = ScriptLocalization.DlcHeretek.Game_SaveIronmanName + " | ";
            }

            return report + dateTime + " | " + name + " | " + GetLine2() + " | " + GetLine3();
        }

        /// <summary>
        /// The date format comes from localization; when no name is set, the name falls back to
        /// GetDefaultName.
        /// </summary>
        public string GetName()
        {
            string dateTime = ("{0:" + ScriptLocalization.Game.SaveStateDateFormat + "}").Format(data.dateUpdated);
            string report = string.Empty;
            if (data.type == Data.TYPE.REPORT)
            {
                report = "Report | ";
            }

            if (data.ironman)
            {
                report = ScriptLocalization.DlcHeretek.Game_SaveIronmanName + " | ";
            }
            
            if (string.IsNullOrEmpty(data.saveStateName))
            {
                string name = GetDefaultName();
                return report + dateTime + " | " + name;
            }
            
            return report + dateTime + " | " + data.saveStateName;
        }

        /// <summary>
        /// Autosaves count from 1 within their range; for example, index -498 gives -498 + 500 + 1
        /// = 3. Other saves show index + 1, so index 0 is save 1.
        /// </summary>
        public string GetDefaultName()
        {
            if (data.type == Data.TYPE.AUTOSAVE)
            {
                int autosaveIndex = data.index - SaveUtils.AUTOSAVE_REPORT_INDEX + 1;
                return ScriptLocalization.Game.SaveStateAutosave + " " + autosaveIndex;
            }
            return ScriptLocalization.Game.SaveStateDefaultName.Format(data.index + 1);
        }
        
        public string GetLine1()
        {
            return GetName();
        }
        
        public string GetLine2()
        {
            return data.missionName;
        }
        
        /// <summary>
        /// Shows currentDeployment as recorded at the last save.
        /// </summary>
        public string GetLine3()
        {
            return ScriptLocalization.HUB.AwakeningLevel.Format(data.currentDeployment);
        }

        public override string ToString()
        {
            return base.ToString() + " index: " + data.index + " name: " + GetName() + " dateCreated: " + data.dateUpdated;
        }

		/// <summary>
		/// Header stored as SaveState.sav; Save writes these fields and LoadInfo reads them back.
		/// </summary>
		public struct Data
		{
            public enum STATE
            {
                ARK_MECHANICUS,
                DUNGEON,
                BATTLE
            }

            public enum TYPE
            {
                NORMAL,
                AUTOSAVE,
                REPORT
            }

            /// <summary>
            /// Folder number; it also places the save in the report or autosave range through
            /// SaveUtils.
            /// </summary>
            public int index;
            public TYPE type;
			public DateTime dateCreated;
			public DateTime dateUpdated;
            public string missionName;
			public float currentDeployment;
			public string battleId;
			/// <summary>
			/// Format for the part and ref files; the header itself is always JSON.
			/// </summary>
			public DataFormat format;
			/// <summary>
			/// Tells Load which parts exist on disk; each state implies the parts of the states
			/// before it.
			/// </summary>
			public STATE state;
            public TILESET sector;
            public string saveStateName;
            public bool ironman;

            /// <summary>
            /// CRC-32 of each written file in lowercase hex; empty when that file was not written
            /// in the last save.
            /// </summary>
            public string crc32Meta;
            public string crc32MetaRef;
            public string crc32Dungeon;
            public string crc32DungeonRef;
            public string crc32Battle;
            public string crc32BattleRef;
        }
    }
}
