/*
 * Tests of platform back-end choice, the achievements rule read from the loaded save, and the
 * switchers that apply desktop post-processing settings when they wake. Platform keeps its chosen
 * back end in a private static field, so the constructor, which xUnit runs for every test, clears
 * it by reflection before each one.
 */
using System.Reflection;
using Mechanicus.Config;
using Mechanicus.Saves;
using Steamworks;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using Xunit;
using ZenveVik.Platform;

namespace Tests
{
    public class PlatformTests : SceneTest
    {
        public PlatformTests()
        {
            ForgetBackEnd();
        }

        /// <summary>
        /// As in a fresh process, no back end is chosen.
        /// </summary>
        private static void ForgetBackEnd()
        {
            // Writes null into the static field current, with no instance as target.
            typeof(Platform).GetField("current", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        [Fact]
        public void SteamConfigStartsPumpsAndStopsTheSteamBackEnd()
        {
            // With nothing chosen, Get gives a fresh engine back end on every call; after a Steam
            // config it gives the same Steam instance each time.
            Assert.IsType<Unity>(Platform.Get());
            Assert.NotSame(Platform.Get(), Platform.Get());

            string started = Output(() => Platform.Initialize(new SteamConfig()));
            Assert.Contains("started with app id 0", started);
            Assert.IsType<Steam>(Platform.Get());
            Assert.Same(Platform.Get(), Platform.Get());

            // Each update pumps Steam's callbacks once, so two updates give a count of 2.
            Platform.Update();
            Platform.Update();
            Assert.Equal(2, SteamAPI.callbackRuns);
            Assert.Contains("shut down", Output(Platform.OnDestroy));
        }

        [Fact]
        public void OtherConfigsGetTheEngineBackEnd()
        {
            // The engine config writes nothing; the Google Play config also ends up with the
            // engine back end.
            Assert.Empty(Output(() => Platform.Initialize(new UnityConfig())));
            Assert.IsType<Unity>(Platform.Get());
            ForgetBackEnd();
            Platform.Initialize(new GooglePlayConfig());
            Assert.IsType<Unity>(Platform.Get());
        }

        [Fact]
        public void TheLoadedSavesSettingsGateAchievements()
        {
            SaveManager.New();
            SaveManager.Unload();
            // With no save loaded the rule is false.
            Assert.False(AchievementConfig.AchievementUnlockConstraint());

            SaveManager.New();
            SaveManager.Get().dataArk.Settings.achievementsDisabled = true;
            // The first save has achievements disabled and the second is new; the loads assume
            // they landed in slots 0 and 1, so loading 0 gives true and 1 gives false.
            SaveManager.Save(SaveState.SAVE_DATA.ARK_MECHANICUS, SaveState.Data.TYPE.NORMAL, out SaveResult result);
            SaveManager.New();
            SaveManager.Save(SaveState.SAVE_DATA.ARK_MECHANICUS, SaveState.Data.TYPE.NORMAL, out result);

            SaveManager.Load(0, out result);
            Assert.True(AchievementConfig.AchievementUnlockConstraint());
            SaveManager.Load(1, out result);
            Assert.False(AchievementConfig.AchievementUnlockConstraint());
        }

        /// <summary>
        /// Adds the switcher to an object with a layer whose antialiasing is None; the fields are set
        /// before it wakes, as a scene load does.
        /// </summary>
        private static GameObject Layer(bool overrideDesktop, bool remove)
        {
            GameObject camera = Hidden("Camera");
            camera.AddComponent<PostProcessLayer>();
            SwitcherPostProcessLayer switcher = camera.AddComponent<SwitcherPostProcessLayer>();
            switcher.overrideDesktop = overrideDesktop;
            switcher.desktopProperties = new SwitcherPostProcessLayerProperty { antialiasing = PostProcessLayer.Antialiasing.TemporalAntialiasing, remove = remove };
            camera.SetActive(true);
            return camera;
        }

        [Fact]
        public void SwitchersApplyTheDesktopOverrideWhenTheyWake()
        {
            // Override on sets temporal antialiasing, off leaves None, and remove leaves no layer
            // at all.
            Assert.Equal(PostProcessLayer.Antialiasing.TemporalAntialiasing, Layer(true, false).GetComponent<PostProcessLayer>().antialiasingMode);
            Assert.Equal(PostProcessLayer.Antialiasing.None, Layer(false, false).GetComponent<PostProcessLayer>().antialiasingMode);
            Assert.Null(Layer(true, true).GetComponent<PostProcessLayer>());

            GameObject volumeObject = Hidden("Volume");
            PostProcessVolume volume = volumeObject.AddComponent<PostProcessVolume>();
            PostProcessProfile authored = new PostProcessProfile();
            volume.profile = authored;
            PostProcessProfile desktop = new PostProcessProfile();
            SwitcherPostProcessVolume switcher = volumeObject.AddComponent<SwitcherPostProcessVolume>();
            switcher.overrideDesktop = true;
            switcher.desktopProperties = new SwitcherPostProcessVolumeProperty { postProcess = desktop };
            volumeObject.SetActive(true);
            Assert.Same(desktop, volume.profile);
            // Unity's object equality counts a destroyed object as null, so this checks the
            // authored profile was destroyed; Assert.Null would only see the still-held reference.
            Assert.True(authored == null);

            // A switcher on an object with no layer must wake without throwing; the test passes
            // just by getting here.
            GameObject empty = Hidden("Empty");
            empty.AddComponent<SwitcherPostProcessLayer>().overrideDesktop = true;
            empty.SetActive(true);
        }
    }
}
