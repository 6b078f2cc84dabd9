// The engine's part: builds what the first scene holds, runs frames until the intro is over,
// pressing submit as a player would, then destroys the scene.
using System;
using System.IO;
using Mechanicus;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Contexts;
using Mechanicus.Cutscenes;
using Mechanicus.UI;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using ZenveVik.GameSystems.Contexts;

public static class Program
{
    public static void Main()
    {
        // Points the persistent data path at an "intro-example" folder under the system's temp
        // folder, before any component exists, so code that reads it later in this run sees that
        // folder.
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "intro-example");

        GameObject scene = Hidden("GameManager");
        GameManager game = scene.AddComponent<GameManager>();
        // These two objects stay active, so ControllerHelper's Awake runs at once and registers it
        // with ControllerManager.
        new GameObject("EventSystem").AddComponent<EventSystem>();
        new GameObject("ControllerHelper").AddComponent<ControllerHelper>();

        // Hidden like the manager; GameManager starts this object's routines itself, because they
        // cannot run on an inactive object.
        GameObject intro = Hidden("IntroductionText");
        TextMeshProUGUI introLabel = intro.AddComponent<TextMeshProUGUI>();
        introLabel.text = "Placeholder: the introduction text, shown a few letters at a time.";
        UIProgressiveFadingText progressiveText = intro.AddComponent<UIProgressiveFadingText>();
        progressiveText.text = introLabel;
        UIFadeEffect fader = intro.AddComponent<UIFadeEffect>();
        fader.graphic = introLabel;
        // IntroductionText gets the fade effect and the letter-by-letter text, both built on the
        // same object as the label.
        game.introductionText = intro.AddComponent<IntroductionText>();
        game.introductionText.fader = fader;
        game.introductionText.introText = progressiveText;

        IntroDialogIntroduiceCharacters characters = Clip<IntroDialogIntroduiceCharacters>("IntroDialogIntroduiceCharacters");
        MeshRenderer planet = new GameObject("Planet").AddComponent<MeshRenderer>();
        planet.material = new Material();
        characters.txtThesak = Hidden("CentredText").AddComponent<TextMeshProUGUI>();
        characters.txtThesak.text = "Placeholder: the centred text.";
        // Each SetField returns the clip, so the chain fills its named fields in turn; the last
        // one is an audio event path.
        characters.SetField("part0", new GameObject("Part0"))
            .SetField("portalCards", new GameObject("PortalCards"))
            .SetField("rotator", new GameObject("Rotator"))
            .SetField("fxs", new GameObject("Effects"))
            .SetField("planetUI", planet)
            .SetField("noosphereMapLoop", "event:/Music/NoosphereMapLoop");

        IntroDialogFaustiniusReditus reditus = Clip<IntroDialogFaustiniusReditus>("IntroDialogFaustiniusReditus");
        reditus.SetField("partIntroFaustinius", new GameObject("PartIntroFaustinius"));

        // The array order is the play order: characters first, then reditus, both after the
        // introduction text.
        game.introClips = new SequenceClipIntroSequence[] { characters, reditus };
        scene.SetActive(true);

        // Runs at most 7199 steps and stops early once the main menu context is on top.
        for (int frame = 1; frame < 60 * 120 && GameContextSystem.GetCurrent() is GameContextMainMenu == false; frame++)
        {
            // Presses Return on frames 180, 360, 540 and so on, so each press is its own
            // button-down with many frames between presses.
            if (frame % 180 == 0)
                EngineHost.Press(KeyCode.Return);
            EngineHost.Step();
        }
        // The sounds that the intro stopped fade out during the menu's first seconds.
        EngineHost.Step(60 * 4);
        // If the frame limit ended the loop, this prints whichever context is still on top, not
        // the main menu.
        Console.WriteLine("Context on top: " + GameContextSystem.GetCurrent().GetType().Name);
        EngineHost.Reset();
    }

    private static GameObject Hidden(string name)
    {
        // The object starts inactive, so components added before SetActive(true) do not wake yet.
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    /// <summary>
    /// A clip with its own dialogue box and fade overlay.
    /// </summary>
    private static T Clip<T>(string name) where T : SequenceClipIntroSequence
    {
        // Each clip gets its own hidden story manager, whose message text sits on the manager's
        // own object.
        StoryManager storyManager = Hidden(name + "Story").AddComponent<StoryManager>();
        storyManager.txtMessage = storyManager.gameObject.AddComponent<TextMeshProUGUI>();
        return new GameObject(name).AddComponent<T>()
            .SetField("storyManager", storyManager)
            .SetField("fade", new GameObject(name + "Fade").AddComponent<Image>());
    }
}
