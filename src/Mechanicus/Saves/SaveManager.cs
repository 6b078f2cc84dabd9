/*
 * Keeps an in-memory index of the save folders found under the root save path and tracks which
 * save is currently active. RefreshSaveStates rebuilds three groups from disk: a sparse list of
 * normal saves placed by folder number, the autosave slots, and a single report save. New, both
 * Save overloads and Delete call it afterwards so the lists match the disk. The static constructor
 * runs one refresh before first use. Load and New set the shared current state that Get, Unload
 * and the parameterless Save act on, so one of them must run before those.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Sirenix.Serialization;
using UnityEngine;
using Mechanicus.Assets.Scripts.Data.NecronCalendar;
using Sirenix.OdinInspector;
using System.Linq;
using Mechanicus.Utils.Events;
using I2.Loc;
using JetBrains.Annotations;

namespace Mechanicus.Saves
{
	[ExecuteInEditMode]
    public static class SaveManager
    {
        /// <summary>
        /// Normal saves indexed by folder number; missing numbers are null entries, so Count is one
        /// past the highest number found.
        /// </summary>
        private static List<SaveState> saveStates;
        /// <summary>
        /// After a refresh this holds exactly AUTOSAVE_NUMBER slots; slot i holds the save from
        /// folder AUTOSAVE_REPORT_INDEX + i, or null.
        /// </summary>
        private static List<SaveState> autoSaveStates;

        private static SaveState saveStateReport;

        /// <summary>
        /// Active save chosen by Load or New; Unload clears it.
        /// </summary>
        private static SaveState saveState;
        
        static SaveManager()
        {
            RefreshSaveStates();
        }

        /// <summary>
        /// Discards the cached lists and rescans the root folder, so a state that was created but
        /// not yet written to disk drops out of the lists.
        /// </summary>
        public static void RefreshSaveStates()
        {
            SaveManager.saveStates = new List<SaveState>();
            SaveManager.saveStateReport = null;
            
            SaveManager.autoSaveStates = new List<SaveState>();
            // Pre-fill the slots so autosaves can be stored by position as they are found.
            for (int i = 0; i < SaveUtils.AUTOSAVE_NUMBER; i++)
            {
                autoSaveStates.Add(null);
            }

            if (Directory.Exists(SaveUtils.GetRootSavePath()) == false)
            {
                Directory.CreateDirectory(SaveUtils.GetRootSavePath());
            }

            DirectoryInfo folder = new DirectoryInfo(SaveUtils.GetRootSavePath());
            Dictionary<int, SaveState> saveStatesNotOrdered = new Dictionary<int, SaveState>();
            int maxIndex = int.MinValue;
            foreach (DirectoryInfo directory in folder.GetDirectories())
            {
                // Folder names that are neither the report name nor an integer are ignored.
                int? index = GetIndexWithDirectoryName(directory.Name);
                if (index.HasValue == false)
                {
                    continue;
                }

                SaveState save = new SaveState();
                // A folder without SaveState.sav is skipped rather than listed as an empty save.
                if (File.Exists(SaveUtils.GetProfilePath(index.Value) + SaveUtils.DirectorySeparator + SaveState.FILE_SAVE_STATE) == false) {
					continue;
				}
				save.LoadInfo(index.Value, out SaveResult saveResult);

				if (SaveUtils.IsIndexAutosave(index.Value))
				{
					// For example, folder -498 lands in slot -498 - (-500) = 2.
					autoSaveStates[index.Value - SaveUtils.AUTOSAVE_REPORT_INDEX] = save;
				} else if(index == SaveUtils.SAVE_REPORT_INDEX)
				{
					saveStateReport = save;
				} else {
					// Negative numbers outside the autosave and report ranges are skipped.
					if (index < 0) {
						continue;
					}
					saveStatesNotOrdered.Add(index.Value, save);
					if (index > maxIndex) {
                        maxIndex = index.Value;
                    }
                }
            }
            
            // Builds a list long enough for the highest index and puts each save at its own
            // position; for example, folders 0 and 2 give [save0, null, save2].
            if (maxIndex >= 0) {
                for (int i = 0; i <= maxIndex; i++) {
                    saveStates.Add(null);
                }
                foreach (KeyValuePair<int, SaveState> pair in saveStatesNotOrdered) {
                    saveStates[pair.Key] = pair.Value;
                }
            }
        }

        private static int? GetIndexWithDirectoryName(string name)
        {
            if (name == SaveUtils.SAVE_REPORT_NAME)
            {
                return SaveUtils.SAVE_REPORT_INDEX;
            }
            
            if (int.TryParse(name, out int index) == false)
            {
                return null;
            }
            return index;
        }

        /// <summary>
        /// Reuses the first null gap in saveStates, or else appends, then makes the new state
        /// current. The new state exists only in memory, so the refresh at the end drops it from
        /// saveStates until it is saved; only the current-state field still holds it.
        /// </summary>
        public static void New()
        {
            SaveState state = null;

            for (int i = 0; i < saveStates.Count; i++)
            {
                if (saveStates[i] == null)
                {
                    state = Create(i);
                    saveStates[i] = state;
                    break;
                }
            }
            
            if (state == null)
            {
                state = Create(saveStates.Count);
                saveStates.Add(state);
            }
            
            SaveManager.saveState = state;
            
            RefreshSaveStates();
        }

        /// <summary>
        /// Sets the current state even when nothing is found, so after a failed load Get() returns
        /// null.
        /// </summary>
        public static void Load(int index, out SaveResult result)
        {
            saveState = Get(index);
            
            if (saveState == null)
            {
                result = new SaveResult(SaveResult.STATE.FAIL, "No save state to load at index: " + index);
                return;
            }

            saveState.Load(out result);
        }

        /// <summary>
        /// Requires a current state; with none set, the call on it throws.
        /// </summary>
        public static void Unload()
        {
            saveState.Unload();
            saveState = null;
        }
        
        /// <summary>
        /// Returns false when the newest autosave was updated less than
        /// AUTOSAVE_MINIMUM_DURATION_INTERVAL (900 seconds) ago. When every slot is empty,
        /// newestDate stays DateTime.MinValue, the elapsed time is huge, and the method returns
        /// true.
        /// </summary>
        public static bool CanAutoSave()
        {
            if (autoSaveStates.Count == 0)
            {
                return true;
            }

            DateTime newestDate = DateTime.MinValue;
            foreach (SaveState saveState in autoSaveStates)
            {
                if (saveState == null)
                {
                    continue;
                }
                
                if (saveState.data.dateUpdated > newestDate)
                {
                    newestDate = saveState.data.dateUpdated;
                }
            }
            
            if ((DateTime.Now - newestDate).TotalSeconds < SaveUtils.AUTOSAVE_MINIMUM_DURATION_INTERVAL)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Returns a fresh autosave state for the first empty slot; for example, empty slot 1 gives
        /// index -499. With every slot full, it returns the existing state with the oldest
        /// dateUpdated, so autosaves rotate. The returned state is not put into the slot list.
        /// </summary>
        public static SaveState GetAutosaveState()
        {
            for (int i = 0; i < autoSaveStates.Count; i++)
            {
                if (autoSaveStates[i] == null)
                {
                    return Create(SaveUtils.AUTOSAVE_REPORT_INDEX + i);
                }
            }
            
            return autoSaveStates.OrderBy(e => e?.data.dateUpdated ?? DateTime.MinValue).First();
        }
        
        /// <summary>
        /// Refreshes the lists only after a successful save, so after a failure the cache still
        /// reflects the earlier disk contents.
        /// </summary>
        public static void Save(SaveState state,  SaveState.SAVE_DATA saveData, SaveState.Data.TYPE type, out SaveResult result, int? overrideIndex = null)
        {
            state.Save(saveData, type, out result, overrideIndex);

            if (result.state == SaveResult.STATE.FAIL)
            {
                return;
            }
            
            RefreshSaveStates();
        }

        /// <summary>
        /// Same as the overload above but acts on the current state, so Load or New must have set
        /// it first.
        /// </summary>
        public static void Save(SaveState.SAVE_DATA saveData, SaveState.Data.TYPE type, out SaveResult result, int? overrideIndex = null)
        {
            saveState.Save(saveData, type, out result, overrideIndex);
            
            if (result.state == SaveResult.STATE.FAIL)
            {
                return;
            }
            
            RefreshSaveStates();
        }
        
        /// <summary>
        /// Removes the whole profile folder, then rescans; a null argument is ignored.
        /// </summary>
        public static void Delete(SaveState saveState)
        {
            if (saveState == null)
            {
                return;
            }
            
            saveState.Delete(SaveState.SAVE_DATA.ALL);
            RefreshSaveStates();
        }
        
        public static SaveState Get()
        {
            return saveState;
        }

        /// <summary>
        /// The type follows the index range: -1000 gives REPORT, -500 to -496 give AUTOSAVE, and
        /// any other index gives NORMAL.
        /// </summary>
        static SaveState Create(int index)
        {
            SaveState.Data.TYPE type = SaveState.Data.TYPE.NORMAL;
            if (index == SaveUtils.SAVE_REPORT_INDEX)
            {
                type = SaveState.Data.TYPE.REPORT;
            } else if (SaveUtils.IsIndexAutosave(index))
            {
                type = SaveState.Data.TYPE.AUTOSAVE;
            }
            return SaveState.Create(index, type);
        }
        
        /// <summary>
        /// Looks up by index range: the report slot, an autosave matched on its stored data.index,
        /// or a normal save by list position. Indexes at or beyond saveStates.Count give null.
        /// Callers must pass zero or more unless the index is in the report or autosave range.
        /// </summary>
        [CanBeNull]
        private static SaveState Get(int index)
        {
            if (index == SaveUtils.SAVE_REPORT_INDEX)
            {
                return saveStateReport;
            }
            
            if (SaveUtils.IsIndexAutosave(index))
            {
                foreach (SaveState autoSaveState in autoSaveStates)
                {
                    if (autoSaveState == null)
                    {
                        continue;
                    }

                    if (autoSaveState.data.index == index)
                    {
                        return autoSaveState;
                    }
                }

                return null;
            }
            
            if (index >= saveStates.Count)
            {
                return null;
            }
            
            return saveStates[index];
        }

        /// <summary>
        /// Yields autosaves in slot order, then normal saves by index, skipping empty entries; the
        /// lists are read lazily while the caller enumerates.
        /// </summary>
        public static IEnumerable<SaveState> GetAllSaveStates()
        {
            foreach (SaveState state in autoSaveStates)
            {
                if (state == null)
                {
                    continue;
                }
                yield return state;
            }
            
            foreach (SaveState state in saveStates)
            {
                if (state == null)
                {
                    continue;
                }
                yield return state;
            }
        }

        /// <summary>
        /// Returns the first gap in saveStates, or Count when there is none; this is the same slot
        /// New would fill.
        /// </summary>
        public static int GetLastUnusedIndex()
        {
            for (int i = 0; i < saveStates.Count; i++)
            {
                if (saveStates[i] == null)
                {
                    return i;
                }
            }

            return saveStates.Count;
        }
        
        /// <summary>
        /// Adds 1 so index 0 is shown as save 1.
        /// </summary>
        public static string GetNewSaveDefaultName()
        {
            return ScriptLocalization.Game.SaveStateDefaultName.Format(GetLastUnusedIndex() + 1);
        }
    }
}
