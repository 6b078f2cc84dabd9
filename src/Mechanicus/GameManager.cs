using System.Collections;
using Mechanicus.Config;
using Mechanicus.Contexts;
using Mechanicus.Cutscenes;
using Mechanicus.Dungeon.Data.Libraries;
using UnityEngine;
using ZenveVik.GameSystems.Contexts;
using ZenveVik.Platform;

namespace Mechanicus
{
    /// <summary>
    /// The first scene's object: starts the platform, pumps the game's systems each frame, plays the
    /// intro, then opens the main menu.
    /// </summary>
    public class GameManager : MonoBehaviour
    {
        public IntroductionText introductionText;
        /// <summary>
        /// The intro's clips, played in this order after the introduction text.
        /// </summary>
        public SequenceClipIntroSequence[] introClips = new SequenceClipIntroSequence[0];

        void Awake()
        {
            Platform.Initialize(new SteamConfig());
        }

        IEnumerator Start()
        {
            GameContextSystem.AddLayer(GameContextIntro.Get());
            foreach (SequenceClipIntroSequence clip in introClips)
                clip.Initialize();

            // The text's object is hidden until Play shows it, so its routines run here.
            StartCoroutine(introductionText.Play());
            // Submit while the text plays shows it all; once nothing plays, submit moves on.
            while (UnityEngine.Input.GetButtonDown("Submit") == false || introductionText.Skip() == false)
                yield return null;
            yield return StartCoroutine(introductionText.Fade());

            foreach (SequenceClipIntroSequence clip in introClips)
                yield return clip.StartCoroutine(clip.Play());

            GameContextSystem.RemoveLayer();
            GameContextSystem.AddLayer(GameContextMainMenu.Get());
        }

        void Update()
        {
            Platform.Update();
            ControllerManager.ReadGamepad();
            ZenveVik.TimeManager.TimeManager.Update();
        }

        void OnDestroy()
        {
            Platform.OnDestroy();
        }
    }
}
