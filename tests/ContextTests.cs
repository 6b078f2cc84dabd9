/*
 * Tests of the layered game-context system: pushing and popping layers drives the controller
 * helper's skin and action slots, the ark menu switching, the battle cursor and gamepad camera,
 * and where UI focus lands on return. Each test builds the scene objects it needs, calls
 * GameContextSystem.AddLayer and RemoveLayer, and asserts on the visible effects, stepping time
 * only through Frame. The event system and helper are instance fields, and xUnit makes a new
 * instance for every test, so each test starts with its own pair. Recorder writes to one static
 * log shared by all its instances, which the layering test clears first so the order of enable,
 * disable and remove calls across contexts can be read as one sequence.
 */
using System.Collections.Generic;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Config.I2Localization;
using Mechanicus.Contexts;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.UI;
using Mechanicus.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using ZenveVik.GameSystems.Contexts;

namespace Tests
{
    public class ContextTests : SceneTest
    {
        /// <summary>
        /// Built with the test class, so it exists before any layer is pushed; the selection
        /// assertions read this event system.
        /// </summary>
        private readonly EventSystem eventSystem = new GameObject("EventSystem").AddComponent<EventSystem>();
        /// <summary>
        /// The skin and slot assertions all read this helper, so every context under test is
        /// expected to fill it.
        /// </summary>
        private readonly ControllerHelper helper = new GameObject("ControllerHelper").AddComponent<ControllerHelper>();

        /// <summary>
        /// One frame, with what GameManager pumps each frame for the contexts.
        /// </summary>
        private static void Frame(KeyCode key = KeyCode.None)
        {
            // KeyCode.None, the default, means the frame runs without a press; the press is queued
            // before the step so that frame's input sees it.
            if (key != KeyCode.None)
                EngineHost.Press(key);
            EngineHost.Step();
            ControllerManager.ReadGamepad();
            ZenveVik.TimeManager.TimeManager.Update();
        }

        /// <summary>
        /// Buttons are placed along x so distances between them are plain numbers, which the focus
        /// test relies on when it picks the nearest one.
        /// </summary>
        private static Button Button(string name, float x)
        {
            Button button = new GameObject(name).AddComponent<Button>();
            button.transform.position = new Vector3(x, 0, 0);
            return button;
        }

        /// <summary>
        /// Indexes the slots by the enum's value and gives null for an empty slot, which is how the
        /// tests check that a layer cleared a slot rather than blanked its text.
        /// </summary>
        private string Slot(ControllerHelper.ACTION_ID id)
        {
            return helper.slots[(int)id] == null ? null : helper.slots[(int)id].text;
        }

        /// <summary>
        /// ACTION_7 names the menu button 4 leads to and ACTION_8 the one button 5 leads to; the
        /// team menu is called the cohort and the shop menu the tech, and the three menus wrap, so
        /// from missions button 4 goes to the shop, then the team.
        /// </summary>
        [Fact]
        public void ArkMissionSwitchesMenusAndGetsItsFocusBackAfterADialog()
        {
            UIArkNavigation nav = new GameObject("ArkMenuBar").AddComponent<UIArkNavigation>();
            nav.btnMission = Button("Mission", 0);
            nav.btnTeam = Button("Team", 1);
            nav.btnShop = Button("Shop", 2);
            nav.menuMission = new GameObject("MissionMenu");
            nav.menuTeam = new GameObject("TeamMenu");
            nav.menuShop = new GameObject("ShopMenu");
            nav.gameObject.AddComponent<UIArkMechanicus>();

            GameContextSystem.AddLayer(GameContextArkMission.Get());
            Assert.True(helper.gameObject.activeSelf);
            Assert.Equal(ControllerHelper.SKIN.SKIN_1, helper.skin);
            Assert.Equal("Navigate", Slot(ControllerHelper.ACTION_ID.ACTION_4));
            Assert.Equal("Go to the tech", Slot(ControllerHelper.ACTION_ID.ACTION_7));
            Assert.Equal("Go to the cohort", Slot(ControllerHelper.ACTION_ID.ACTION_8));

            Frame(KeyCode.JoystickButton5);
            Assert.True(nav.menuTeam.activeSelf);
            Assert.False(nav.menuMission.activeSelf);
            Assert.Equal("Go to the missions", Slot(ControllerHelper.ACTION_ID.ACTION_7));
            Assert.Equal("Go to the tech", Slot(ControllerHelper.ACTION_ID.ACTION_8));
            Frame(KeyCode.JoystickButton4);
            Assert.True(nav.menuMission.activeSelf);
            Assert.False(nav.menuTeam.activeSelf);

            // This selection, made before the dialog opens, is the one expected back when the
            // dialog is removed.
            eventSystem.SetSelectedGameObject(nav.btnShop.gameObject);
            GameContextSystem.AddLayer(GameContextDialog.Get());
            Assert.False(helper.gameObject.activeSelf);
            Assert.Null(Slot(ControllerHelper.ACTION_ID.ACTION_8));
            // The ark layer is disabled under the dialog, so button 4 here must leave the mission
            // menu as it is.
            Frame(KeyCode.JoystickButton4);
            Assert.True(nav.menuMission.activeSelf);
            // A selection changed while the dialog is on top is discarded; removing the dialog
            // restores the one remembered at its opening.
            eventSystem.SetSelectedGameObject(nav.btnMission.gameObject);

            GameContextSystem.RemoveLayer();
            Assert.Same(nav.btnShop.gameObject, eventSystem.currentSelectedGameObject);
            Assert.True(helper.gameObject.activeSelf);
            Assert.Equal("Go to the cohort", Slot(ControllerHelper.ACTION_ID.ACTION_8));

            // Trace: missions, button 4, shop (labels now cohort and missions); shop, button 4,
            // team, whose context is the ark cohort.
            Frame(KeyCode.JoystickButton4);
            Assert.True(nav.menuShop.activeSelf);
            Assert.Equal("Go to the cohort", Slot(ControllerHelper.ACTION_ID.ACTION_7));
            Assert.Equal("Go to the missions", Slot(ControllerHelper.ACTION_ID.ACTION_8));
            Frame(KeyCode.JoystickButton4);
            Assert.True(nav.menuTeam.activeSelf);
            Assert.Same(GameContextArkCohort.Get(), GameContextSystem.GetCurrent());
        }

        /// <summary>
        /// Counts enables per instance, so a second enable of the same behaviour logs "enable 2";
        /// disable and remove carry no count.
        /// </summary>
        private class Recorder : GameContextBehaviour
        {
            public static readonly List<string> log = new List<string>();
            private readonly string name;
            private int enables;

            public Recorder(string name)
            {
                this.name = name;
            }

            public override void Enable(GameContextSystem.INDEX index) { log.Add(name + " enable " + ++enables); }
            public override void Disable(GameContextSystem.INDEX index) { log.Add(name + " disable"); }
            public override void RemoveLayer() { log.Add(name + " remove"); }
        }

        /// <summary>
        /// Each yields one Recorder; the expected "enable 2" entries only hold if a context keeps
        /// and re-enables the behaviour it got the first time.
        /// </summary>
        private class Below : GameContext<Below>
        {
            protected override IEnumerable<GameContextBehaviour> SetupBehaviours() { yield return new Recorder("below"); }
        }

        private class Above : GameContext<Above>
        {
            protected override IEnumerable<GameContextBehaviour> SetupBehaviours() { yield return new Recorder("above"); }
        }

        /// <summary>
        /// Trace: adding Below enables it; adding Above disables Below and enables Above; the
        /// splash screen has no recorder and only disables Above; removing it re-enables Above;
        /// removing Above disables it, then removes it, and only then enables Below again.
        /// </summary>
        [Fact]
        public void LayersEnableOnlyTheTopAndRemoveInOrder()
        {
            Recorder.log.Clear();
            GameContextSystem.AddLayer(Below.Get());
            GameContextSystem.AddLayer(Above.Get());
            GameContextSystem.AddLayer(GameContextSplashscreen.Get());
            GameContextSystem.RemoveLayer();
            GameContextSystem.RemoveLayer();
            Assert.Same(Below.Get(), GameContextSystem.GetCurrent());
            Assert.Equal(new[] { "below enable 1", "below disable", "above enable 1", "above disable", "above enable 2", "above disable", "above remove", "below enable 2" }, Recorder.log);
        }

        /// <summary>
        /// The cursor's object starts hidden so the test can see the control layer show it and the
        /// skill bar hide it again.
        /// </summary>
        [Fact]
        public void BattleContextsShowTheCursorAndStopTheGamepadCamera()
        {
            HUDGamepadCursor cursor = Hidden("Cursor").AddComponent<HUDGamepadCursor>();
            BlackboxManager.cameraTask = new CameraTask { gamepadCursor = cursor };
            try
            {
                GameContextSystem.AddLayer(GameContextBattleControlMe.Get());
                Assert.Equal(ControllerHelper.SKIN.SKIN_2, helper.skin);
                Assert.Equal("Open canticles", Slot(ControllerHelper.ACTION_ID.ACTION_4));
                // The slot carries the global action shown for it as well as its text, here the
                // d-pad left.
                Assert.Equal(I2LocalizationConfig.GLOBAL_ACTION.G_DPAD_LEFT, helper.slots[(int)ControllerHelper.ACTION_ID.ACTION_4].globalAction);
                Assert.True(cursor.gameObject.activeSelf);
                // Targeting a single enemy switches the cursor to ATTACK, and popping back to the
                // control layer returns it to MOVE.
                GameContextSystem.AddLayer(GameContextBattleSkillAttackSingleTarget.Get());
                Assert.Equal(HUDGamepadCursor.STATE.ATTACK, cursor.state);
                GameContextSystem.RemoveLayer();
                Assert.Equal(HUDGamepadCursor.STATE.MOVE, cursor.state);

                // The skill bar stops the gamepad camera in two places, the camera task's flag and
                // the interpreter's static flag, and hides the cursor; popping it must undo all
                // three.
                GameContextSystem.AddLayer(GameContextBattleSkillBar.Get());
                Assert.False(cursor.gameObject.activeSelf);
                Assert.False(BlackboxManager.cameraTask.activeMoveGamepad);
                Assert.True(InputInterpreterGamepadCamera.cameraDisabled);
                GameContextSystem.RemoveLayer();
                Assert.True(BlackboxManager.cameraTask.activeMoveGamepad);
                Assert.False(InputInterpreterGamepadCamera.cameraDisabled);
                Assert.True(cursor.gameObject.activeSelf);
                // Removing the control layer itself hides the cursor again.
                GameContextSystem.RemoveLayer();
                Assert.False(cursor.gameObject.activeSelf);
            }
            finally
            {
                // The camera task is static, so it is reset even when an assertion fails, or it
                // would reach later tests.
                BlackboxManager.cameraTask = null;
            }
        }

        /// <summary>
        /// From the remembered button at x 0: NoNavigation at 0.5 has navigation mode None and
        /// Disabled at 1 is not interactable, so both are passed over, and Nearest at 2 wins over
        /// Farther at 5.
        /// </summary>
        [Fact]
        public void ARememberedSelectionThatCannotTakeFocusGivesItToTheNearestThatCan()
        {
            Button remembered = Button("Remembered", 0);
            Button farther = Button("Farther", 5);
            Button nearest = Button("Nearest", 2);
            Button("Disabled", 1).interactable = false;
            Button("NoNavigation", 0.5f).navigation = new Navigation { mode = Navigation.Mode.None };

            GameContextSystem.AddLayer(GameContextMainMenu.Get());
            eventSystem.SetSelectedGameObject(remembered.gameObject);
            GameContextSystem.AddLayer(GameContextDialog.Get());
            // The remembered button loses interactability while the dialog is on top, so it cannot
            // take focus back when the dialog goes.
            remembered.interactable = false;
            GameContextSystem.RemoveLayer();
            Assert.Same(nearest.gameObject, eventSystem.currentSelectedGameObject);
        }

        [Fact]
        public void AHelperWithFramesToWaitOpensThatManyFramesLater()
        {
            // Closed first so the later open is seen as a change.
            helper.Close();
            // With two frames to wait, the helper stays closed after the first frame and opens on
            // the second.
            new GameContextBehaviourControllerHelperOpen(2).SetSkin(ControllerHelper.SKIN.SKIN_2).SetAction1("Later", I2LocalizationConfig.GLOBAL_ACTION.G_SUBMIT).Enable(GameContextSystem.INDEX.MAIN);
            Frame();
            Assert.False(helper.gameObject.activeSelf);
            Frame();
            Assert.True(helper.gameObject.activeSelf);
            Assert.Equal("Later", Slot(ControllerHelper.ACTION_ID.ACTION_1));

            helper.Close();
            // Disabled after one of its two frames, so the open never happens and slot 2 is never
            // filled.
            GameContextBehaviourControllerHelperOpen ended = new GameContextBehaviourControllerHelperOpen(2).SetAction2("Gone", I2LocalizationConfig.GLOBAL_ACTION.G_CANCEL);
            ended.Enable(GameContextSystem.INDEX.MAIN);
            Frame();
            ended.Disable(GameContextSystem.INDEX.MAIN);
            Frame();
            Assert.False(helper.gameObject.activeSelf);
            Assert.Null(Slot(ControllerHelper.ACTION_ID.ACTION_2));
        }

        /// <summary>
        /// The key pressed in the frame before the layer is pushed sets the input device: after
        /// Return nothing is selected, after a joystick button the first action is.
        /// </summary>
        [Fact]
        public void AnExplorationEventPicksItsFirstOptionForTheGamepadOnly()
        {
            UIExploEvent explorationEvent = new GameObject("Event").AddComponent<UIExploEvent>();
            explorationEvent.actions.Add(Button("First", 0));
            explorationEvent.actions.Add(Button("Second", 1));

            Frame(KeyCode.Return);
            GameContextSystem.AddLayer(GameContextExplorationEvent.Get());
            Assert.Null(eventSystem.currentSelectedGameObject);
            GameContextSystem.RemoveLayer();

            Frame(KeyCode.JoystickButton1);
            GameContextSystem.AddLayer(GameContextExplorationEvent.Get());
            Assert.Same(explorationEvent.actions[0].gameObject, eventSystem.currentSelectedGameObject);
        }
    }
}
