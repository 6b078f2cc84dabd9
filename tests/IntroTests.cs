/*
 * Tests of the game's opening: the introduction text's reveal, skip and fade, the story manager's
 * messages, the two intro cutscene clips, and, in StartTests, a GameManager run from its first
 * frame to the main menu. Helpers build the hidden scene objects each piece expects; Clip and
 * CharactersClip fill private fields with SetField, and Field reads them back by reflection. Time
 * passes only through EngineHost.Step, at 60 frames a second, so frame counts in the tests are the
 * durations being checked. Output captures what the code writes while it runs, and the sound, text
 * and dialogue lines are checked in it, some in order.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Contexts;
using Mechanicus.Cutscenes;
using Mechanicus.Data.Libraries;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using ZenveVik.GameSystems.Contexts;

namespace Tests
{
    public class IntroTests : SceneTest
    {
        /// <summary>
        /// The introduction text on its hidden object, as the first scene holds it.
        /// </summary>
        internal static IntroductionText HiddenIntroductionText(string text)
        {
            // The same label backs both the fading text and the fader, so reveal shows in its
            // maxVisibleCharacters and fading in its colour's alpha.
            GameObject intro = Hidden("IntroductionText");
            TextMeshProUGUI label = intro.AddComponent<TextMeshProUGUI>();
            label.text = text;
            IntroductionText introductionText = intro.AddComponent<IntroductionText>();
            introductionText.introText = intro.AddComponent<UIProgressiveFadingText>();
            introductionText.introText.text = label;
            introductionText.fader = intro.AddComponent<UIFadeEffect>();
            introductionText.fader.graphic = label;
            return introductionText;
        }

        /// <summary>
        /// The story manager sits on a hidden object with its own text; the fade is a separate
        /// image; SetField hands back the clip, so the calls chain to the return.
        /// </summary>
        internal static T Clip<T>(string name) where T : SequenceClipIntroSequence
        {
            StoryManager storyManager = Hidden(name + "Story").AddComponent<StoryManager>();
            storyManager.txtMessage = storyManager.gameObject.AddComponent<TextMeshProUGUI>();
            return new GameObject(name).AddComponent<T>()
                .SetField("storyManager", storyManager)
                .SetField("fade", new GameObject(name + "Fade").AddComponent<Image>());
        }

        /// <summary>
        /// The planet renderer returns its own copy of the material from the first read on, so the
        /// test's read of _Transition sees the same copy the clip wrote through it.
        /// </summary>
        internal static IntroDialogIntroduiceCharacters CharactersClip()
        {
            IntroDialogIntroduiceCharacters clip = Clip<IntroDialogIntroduiceCharacters>("Characters");
            MeshRenderer planet = new GameObject("Planet").AddComponent<MeshRenderer>();
            planet.material = new Material();
            clip.txtThesak = new GameObject("CentredText").AddComponent<TextMeshProUGUI>();
            clip.txtThesak.text = "Centred";
            // The loop event named here is the one the expected output shows started and then
            // stopped.
            return clip.SetField("part0", new GameObject("Part0"))
                .SetField("portalCards", new GameObject("PortalCards"))
                .SetField("rotator", new GameObject("Rotator"))
                .SetField("fxs", new GameObject("Effects"))
                .SetField("planetUI", planet)
                .SetField("noosphereMapLoop", "event:/Loop");
        }

        /// <summary>
        /// Runs frames, pressing submit every second, until the routine ends.
        /// </summary>
        internal static void PlayToEnd(MonoBehaviour owner, IEnumerator routine)
        {
            // The flag is set only after the routine has finished, by Then.
            bool ended = false;
            owner.StartCoroutine(Then(routine, () => ended = true));
            for (int frame = 1; ended == false; frame++)
            {
                // 60 × 120 = 7200 frames, two minutes at 60 frames a second; a routine still
                // running then fails the test rather than looping forever.
                Assert.True(frame < 60 * 120, "the routine never ended");
                // Submit every 60th frame advances dialogue that waits for input; it is pressed
                // before the step so that frame reads it.
                if (frame % 60 == 0)
                    EngineHost.Press(KeyCode.Return);
                EngineHost.Step();
            }
        }

        /// <summary>
        /// Yields the routine so it runs to its end as a nested coroutine, and only then calls the
        /// action.
        /// </summary>
        private static IEnumerator Then(IEnumerator routine, System.Action action)
        {
            yield return routine;
            action();
        }

        /// <summary>
        /// Looks only at instance fields on the object's runtime type, which include inherited
        /// protected ones but not private fields of a base class; a missing name makes GetField
        /// return null and the call throw.
        /// </summary>
        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(target);
        }

        [Fact]
        public void IntroductionTextRevealsItselfThenFadesAndHides()
        {
            // Thirty characters: after 10 frames only part is shown (1 to 29), after 40 all 30 are
            // and the text has stopped playing.
            IntroductionText intro = HiddenIntroductionText(new string('a', 30));
            string shown = Output(() => intro.StartCoroutine(intro.Play()));
            Assert.Contains("[text] " + new string('a', 30), shown);
            Assert.True(intro.IsPlaying());
            EngineHost.Step(10);
            Assert.InRange(intro.introText.text.maxVisibleCharacters, 1, 29);
            EngineHost.Step(30);
            Assert.Equal(30, intro.introText.text.maxVisibleCharacters);
            Assert.False(intro.IsPlaying());

            // After 30 frames of fading the object is still active; by 70 it is hidden and the
            // label's alpha is 0.
            intro.StartCoroutine(intro.Fade());
            EngineHost.Step(30);
            Assert.True(intro.gameObject.activeSelf);
            EngineHost.Step(40);
            Assert.False(intro.gameObject.activeSelf);
            Assert.Equal(0, intro.introText.text.color.a);
        }

        [Fact]
        public void SkipEndsAPlayingTextAndLetsTheCallerMoveOnOnceIdle()
        {
            IntroductionText intro = HiddenIntroductionText(new string('a', 300));
            intro.StartCoroutine(intro.Play());
            EngineHost.Step(5);
            // The first skip on a playing text finishes the reveal and returns false; once idle, a
            // skip returns true, telling the caller it may move on.
            Assert.False(intro.Skip());
            Assert.Equal(300, intro.introText.text.maxVisibleCharacters);
            Assert.True(intro.introText.ended);
            Assert.True(intro.Skip());
        }

        [Fact]
        public void StoryManagerShowsEachMessageUntilSubmitThenCallsBack()
        {
            StoryManager story = new GameObject("Story").AddComponent<StoryManager>();
            story.txtMessage = story.gameObject.AddComponent<TextMeshProUGUI>();
            // Speaker and text are localisation keys: they show as "Narrator" and "Close", joined
            // as "speaker: text".
            List<StoryLibrary.Message> messages = new List<StoryLibrary.Message>
            {
                new StoryLibrary.Message { speaker = "Story/Narrator", text = "UI/BtnClose" },
                new StoryLibrary.Message { speaker = "Story/Narrator", text = "UI/BtnCancel" }
            };
            bool ended = false;
            story.StartStory(messages, () => ended = true);
            EngineHost.Step(30);
            Assert.Equal("Narrator: Close", story.txtMessage.text);
            // Either joystick button 0 or Return advances; the callback runs one frame after the
            // last message is submitted.
            EngineHost.Press(KeyCode.JoystickButton0);
            EngineHost.Step(30);
            Assert.Equal("Narrator: Cancel", story.txtMessage.text);
            Assert.False(ended);
            EngineHost.Press(KeyCode.Return);
            EngineHost.Step();
            Assert.True(ended);
        }

        [Fact]
        public void CharactersClipRevealsItsSceneRunsItsDialogueAndClears()
        {
            IntroDialogIntroduiceCharacters clip = CharactersClip();
            GameObject part0 = Field<GameObject>(clip, "part0"), rotator = Field<GameObject>(clip, "rotator");
            GameObject cards = Field<GameObject>(clip, "portalCards"), fxs = Field<GameObject>(clip, "fxs");
            Image fade = Field<Image>(clip, "fade");
            clip.Initialize();
            // Initialize hides every part, the centred text included, and clears the fade before
            // Play starts.
            Assert.False(part0.activeSelf || cards.activeSelf || rotator.activeSelf || fxs.activeSelf || clip.txtThesak.gameObject.activeSelf);
            Assert.Equal(0, fade.color.a);

            string output = Output(() =>
            {
                clip.StartCoroutine(clip.Play());
                Assert.True(part0.activeSelf);
                // Six seconds and 5 frames in, the rotator is shown at about zero scale with the
                // effects still off; three seconds later it is at full scale, and the effects and
                // cards show, the cards at y −2.
                EngineHost.Step(60 * 6 + 5);
                Assert.True(rotator.activeSelf);
                Assert.Equal(0, rotator.transform.localScale.x, 2);
                Assert.False(fxs.activeSelf);
                EngineHost.Step(60 * 3);
                Assert.Equal(1, rotator.transform.localScale.x, 3);
                Assert.True(fxs.activeSelf && cards.activeSelf);
                Assert.Equal(-2, cards.transform.localPosition.y, 2);
                // Dialogue is played through by PlayToEnd until part0 is hidden, then eight more
                // seconds let the clip's closing steps run.
                PlayToEnd(clip, WaitFor(() => part0.activeSelf == false));
                EngineHost.Step(60 * 8);
            });

            Assert.Equal(6, Field<MeshRenderer>(clip, "planetUI").material.GetFloat("_Transition"));
            Assert.Equal(0, fade.color.a);
            Assert.False(clip.txtThesak.gameObject.activeSelf || Field<StoryManager>(clip, "storyManager").gameObject.activeSelf);
            string[] expected =
            {
                "[sound] start event:/Ambiance/AMB_sfx_cinématique_introRhesak",
                "[sound] one-shot event:/UI/UI_SFX_cinematique_01 on Characters",
                "[text] Centred",
                "line 1", "line 2", "line 3",
                "[sound] stop event:/Loop",
                "[sound] stop event:/Ambiance/AMB_sfx_cinématique_introRhesak"
            };
            // Each search starts where the previous line was found, so these lines must appear in
            // this order; the loop's start is only checked to be present, as its place among them
            // is not fixed.
            int at = 0;
            foreach (string line in expected)
            {
                at = output.IndexOf(line, at);
                Assert.True(at >= 0, line + " missing or out of order in:\n" + output);
            }
            Assert.Contains("[sound] start event:/Loop", output);
        }

        /// <summary>
        /// Wraps WaitUntil in an enumerator so PlayToEnd can run it as a routine.
        /// </summary>
        private static IEnumerator WaitFor(System.Func<bool> predicate)
        {
            yield return new WaitUntil(predicate);
        }

        [Fact]
        public void ReditusClipFadesInRunsItsDialogueThenFadesOutAndClears()
        {
            IntroDialogFaustiniusReditus clip = Clip<IntroDialogFaustiniusReditus>("Reditus");
            GameObject part = new GameObject("Part");
            clip.SetField("partIntroFaustinius", part);
            Image fade = Field<Image>(clip, "fade");
            clip.Initialize();
            Assert.False(part.activeSelf);
            Assert.Equal(0, fade.color.a);

            string output = Output(() =>
            {
                // Play puts the fade at full alpha and shows the part at once; 63 frames later the
                // fade is clear.
                clip.StartCoroutine(clip.Play());
                Assert.Equal(1, fade.color.a);
                Assert.True(part.activeSelf);
                EngineHost.Step(63);
                Assert.Equal(0, fade.color.a);
                PlayToEnd(clip, WaitFor(() => part.activeSelf == false));
                EngineHost.Step(60 * 4);
            });

            Assert.Equal(0, fade.color.a);
            Assert.False(part.activeSelf);
            foreach (string line in new[] { "start event:/Music/M_Music_intro_cinematique_premiere_date", "Faustinius Reditus, line 3", "stop event:/Music/M_Music_intro_cinematique_premiere_date", "stop event:/Ambiance/AMB_sfx_cinématique_introRhesak" })
                Assert.Contains(line, output);
        }
    }

    /// <summary>
    /// Runs the whole start: waking the GameManager starts the Steam back end, and destroying its
    /// object shuts it down, which is why the output must begin and end with those lines.
    /// </summary>
    public class StartTests : SceneTest
    {
        [Fact]
        public void GameManagerPlaysTheIntroThroughToTheMainMenu()
        {
            GameObject scene = Hidden("GameManager");
            GameManager game = scene.AddComponent<GameManager>();
            new GameObject("EventSystem").AddComponent<UnityEngine.EventSystems.EventSystem>();
            game.introductionText = IntroTests.HiddenIntroductionText("Intro");
            game.introClips = new SequenceClipIntroSequence[] { IntroTests.CharactersClip(), IntroTests.Clip<IntroDialogFaustiniusReditus>("Reditus").SetField("partIntroFaustinius", new GameObject("Part")) };

            string output = Output(() =>
            {
                // The manager's object was made hidden, so activating it here is what wakes it,
                // inside the captured output.
                scene.SetActive(true);
                EngineHost.Step();
                Assert.Same(GameContextIntro.Get(), GameContextSystem.GetCurrent());
                IntroTests.PlayToEnd(game, WaitForMenu());
                Object.Destroy(scene);
            });
            Assert.StartsWith("[Steam] API started with app id 0", output);
            Assert.Contains("[text] Intro", output);
            Assert.Contains("Faustinius Reditus, line 3", output);
            Assert.EndsWith("[Steam] API shut down" + System.Environment.NewLine, output);
        }

        /// <summary>
        /// GameContextMainMenu.Get() gives the one context, so reference equality is enough here.
        /// </summary>
        private static IEnumerator WaitForMenu()
        {
            yield return new WaitUntil(() => GameContextSystem.GetCurrent() == GameContextMainMenu.Get());
        }
    }
}
