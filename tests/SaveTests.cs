/*
 * Runs the save system through each test's own temporary folder. A new state is created, saved
 * into a slot folder, found again by refreshing the listing, and loaded back by index. SaveManager
 * keeps the current state and the slot listing as shared static state. Each scenario therefore
 * calls New before filling in data and RefreshSaveStates before reading the listing. Autosave
 * rotation, the report index, deletion, failure messages, mission and battle descriptions and the
 * CRC-32 helper are each checked in turn.
 */
using System.IO;
using System.Linq;
using System.Text;
using Mechanicus.Dungeon.Data.Level.Room;
using Mechanicus.Saves;
using Xunit;

namespace Tests
{
    public class SaveTests : SceneTest
    {
        /// <summary>
        /// Starts a blank current state, saves it as a normal save of the given part, and returns
        /// the result so callers can check success or read the failure message. By default only the
        /// ark data is saved.
        /// </summary>
        private static SaveResult SaveNew(SaveState.SAVE_DATA part = SaveState.SAVE_DATA.ARK_MECHANICUS)
        {
            SaveManager.New();
            SaveManager.Save(part, SaveState.Data.TYPE.NORMAL, out SaveResult result);
            return result;
        }

        [Fact]
        public void SavedSlotsAreListedAndLoadBack()
        {
            SaveManager.New();
            SaveManager.Get().dataArk.Settings.IronmanMod = true;
            SaveManager.Get().dataArk.Settings.achievementsDisabled = true;
            // These values are read back twice: through the listing's name and third line, and
            // again after Load. Together they show that the ark data round-trips.
            SaveManager.Get().dataArk.story.OverallNecronCountdown = 7;
            SaveManager.Get().dataArk.story.missionsDone.Add("mission");
            SaveManager.Save(SaveState.SAVE_DATA.ARK_MECHANICUS, SaveState.Data.TYPE.NORMAL, out SaveResult result);
            Assert.Equal(SaveResult.STATE.SUCCESS, result.state);
            // A second blank save goes into the next free slot, which gives index 1 and the
            // default name Save 2 that is checked below.
            Assert.Equal(SaveResult.STATE.SUCCESS, SaveNew().state);

            string slot = Path.Combine(dataPath, "Saves", "0");
            Assert.True(File.Exists(Path.Combine(slot, "Meta.sav")));
            Assert.True(File.Exists(Path.Combine(slot, "Meta.sav.ref")));
            // SaveState.sav stores the CRC-32 of Meta.sav as a quoted string, so the expected JSON
            // fragment is built from the file's real checksum.
            Assert.Contains("\"crc32Meta\":\"" + Mechanicus.Saves.Crc32Utils.GetCrc32(Path.Combine(slot, "Meta.sav")) + "\"", File.ReadAllText(Path.Combine(slot, "SaveState.sav")));

            // The listing is only rebuilt on refresh, and the assertion below expects the states
            // in index order.
            SaveManager.RefreshSaveStates();
            SaveState[] states = SaveManager.GetAllSaveStates().ToArray();
            Assert.Equal(new[] { 0, 1 }, states.Select(s => s.data.index));
            Assert.EndsWith(" | Save 2", states[1].GetName());
            // The Ironman flag set above appears as a name prefix, and the countdown of 7 appears
            // as the third line.
            Assert.StartsWith("Ironman | ", states[0].GetName());
            Assert.Equal("Awakening level 7", states[0].GetLine3());

            SaveManager.Load(0, out result);
            Assert.Equal(SaveResult.STATE.SUCCESS, result.state);
            Assert.True(SaveManager.Get().dataArk.Settings.IronmanMod);
            // The field written before saving is read back after loading through the
            // AchievementsDisabled method.
            Assert.True(SaveManager.Get().dataArk.Settings.AchievementsDisabled());
            Assert.Equal(7, SaveManager.Get().dataArk.story.OverallNecronCountdown);
            Assert.Equal(new[] { "mission" }, SaveManager.Get().dataArk.story.GetMissionsDone());
        }

        [Fact]
        public void AutosavesFillFreeSlotsThenReuseTheOldest()
        {
            Assert.True(SaveManager.CanAutoSave());
            // Each request hands out the next autosave index, counting up from
            // AUTOSAVE_REPORT_INDEX, until all AUTOSAVE_NUMBER slots are used.
            for (int i = 0; i < SaveUtils.AUTOSAVE_NUMBER; i++)
            {
                SaveState autosave = SaveManager.GetAutosaveState();
                Assert.Equal(SaveUtils.AUTOSAVE_REPORT_INDEX + i, autosave.data.index);
                Assert.Equal(SaveState.Data.TYPE.AUTOSAVE, autosave.data.type);
                SaveManager.Save(autosave, SaveState.SAVE_DATA.ARK_MECHANICUS, SaveState.Data.TYPE.AUTOSAVE, out SaveResult result);
                Assert.Equal(SaveResult.STATE.SUCCESS, result.state);
            }
            // Once every autosave slot is used, CanAutoSave turns false, but GetAutosaveState
            // wraps back to the first autosave index so that slot can be reused.
            Assert.False(SaveManager.CanAutoSave());
            Assert.True(Directory.Exists(Path.Combine(dataPath, "Saves", "-496")));
            Assert.Equal(SaveUtils.AUTOSAVE_REPORT_INDEX, SaveManager.GetAutosaveState().data.index);
            Assert.Equal("Autosave 5", SaveManager.GetAllSaveStates().Last().GetDefaultName());
        }

        [Fact]
        public void IndicesMapToFoldersAndDeleteFreesTheirSlot()
        {
            SaveNew();
            SaveManager.New();
            // Passing SAVE_REPORT_INDEX writes to a folder named SaveReport rather than a numbered
            // one, so slot 1 stays unused.
            SaveManager.Save(SaveState.SAVE_DATA.ARK_MECHANICUS, SaveState.Data.TYPE.REPORT, out SaveResult result, SaveUtils.SAVE_REPORT_INDEX);
            Assert.True(Directory.Exists(Path.Combine(dataPath, "Saves", "SaveReport")));
            Assert.False(Directory.Exists(Path.Combine(dataPath, "Saves", "1")));
            // A folder whose name is no index is added to check that the refresh and the loads
            // below still work.
            Directory.CreateDirectory(Path.Combine(dataPath, "Saves", "notes"));
            SaveManager.RefreshSaveStates();

            SaveManager.Load(SaveUtils.SAVE_REPORT_INDEX, out result);
            Assert.Equal(SaveResult.STATE.SUCCESS, result.state);
            Assert.StartsWith("Report | ", SaveManager.Get().GetName());
            // The report does not take a regular slot: with only slot 0 used, the next default
            // name is Save 2.
            Assert.Equal("Save 2", SaveManager.GetNewSaveDefaultName());

            SaveManager.Load(0, out result);
            // Deleting the loaded state removes its folder, and slot 0, now free, is offered again
            // as Save 1.
            SaveManager.Delete(SaveManager.Get());
            Assert.False(Directory.Exists(Path.Combine(dataPath, "Saves", "0")));
            Assert.Equal("Save 1", SaveManager.GetNewSaveDefaultName());
            // The index just past the last autosave slot falls outside the autosave range.
            Assert.False(SaveUtils.IsIndexAutosave(SaveUtils.AUTOSAVE_REPORT_INDEX + SaveUtils.AUTOSAVE_NUMBER));
        }

        [Fact]
        public void FailuresSayWhyAndLeaveTheListing()
        {
            // Saving ALL from a new state fails because there is no dungeon data, and the failed
            // save must not show up in the listing.
            SaveResult result = SaveNew(SaveState.SAVE_DATA.ALL);
            Assert.Equal(SaveResult.STATE.FAIL, result.state);
            Assert.Equal("There is no save data to save for Dungeon.sav", result.message);
            SaveManager.RefreshSaveStates();
            Assert.Empty(SaveManager.GetAllSaveStates());

            // Loading an index that has no listed state fails with a message naming that index.
            SaveManager.Load(99, out result);
            Assert.Equal(SaveResult.STATE.FAIL, result.state);
            Assert.Equal("No save state to load at index: 99", result.message);
        }

        [Fact]
        public void DungeonAndBattleSavesDescribeTheMissionAndRoom()
        {
            SaveManager.New();
            SaveState state = SaveManager.Get();
            // Only the mission name and the battle room are filled in. The listing's second line
            // is built from the mission key, so UI/StartBattle becomes Start battle.
            state.dataDungeon = new SaveDataDungeon { state = new SaveDataDungeon.State { mission = new SaveDataDungeon.Mission { missionName = "UI/StartBattle" } } };
            state.dataBattle = new SaveDataBattle { state = new SaveDataBattle.State { battleData = new SaveDataBattle.BattleData { roomData = new RoomData { sceneName = "Room_3", tileset = TILESET.FORGE } } } };
            // Saving the BATTLE part marks the state as in battle and copies the room's scene name
            // and tileset into the listed data.
            SaveManager.Save(SaveState.SAVE_DATA.BATTLE, SaveState.Data.TYPE.NORMAL, out SaveResult result);
            Assert.Equal(SaveResult.STATE.SUCCESS, result.state);

            SaveManager.RefreshSaveStates();
            SaveState saved = SaveManager.GetAllSaveStates().Single();
            Assert.Equal("In mission: Start battle", saved.GetLine2());
            Assert.Equal("Room_3", saved.data.battleId);
            Assert.Equal(TILESET.FORGE, saved.data.sector);
            Assert.True(saved.IsState(SaveState.Data.STATE.BATTLE));
        }

        [Fact]
        public void Crc32IsBigEndianHexAndNullForAMissingFile()
        {
            // The ASCII digits 1 to 9 are the usual CRC-32 check input. Getting cbf43926 confirms
            // the checksum and its lowercase hex form.
            Assert.Equal("cbf43926", Crc32Utils.GetCrc32(Encoding.ASCII.GetBytes("123456789")));
            // The path overload returns null for a file that does not exist.
            Assert.Null(Crc32Utils.GetCrc32(Path.Combine(dataPath, "missing.sav")));
        }
    }
}
