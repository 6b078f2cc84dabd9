/*
 * Plays one cutscene clip: a story dialog shown behind a fade image, with an ambience event and a
 * music event. OnInitialize clears the fade, creates both FMOD instances and hides the scene part.
 * OnBegin blacks out the screen, shows the story and the part, starts the sounds and launches the
 * story. It then fades in, and it finishes only when the story calls EndDialog. OnEnd stops the
 * sounds, fades to black, then hides everything and clears the fade.
 */
using ZenveVik.AssetLibrary;
using DG.Tweening;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Libraries;
using System.Collections;
using ZenveVik.Utils.Fmod;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Cutscenes
{
    public class IntroDialogFaustiniusReditus : SequenceClipIntroSequence
    {
        [SerializeField]
        StoryManager storyManager;
        [SerializeField]
        Image fade;
        [SerializeField]
        GameObject partIntroFaustinius;


        private bool isDialogEnded;

        private FmodEventInstance ambIntroRhesak;
        private FmodEventInstance ambFirstDate;

        protected override void OnInitialize()
        {
            fade.color = new Color(0, 0, 0, 0);

            ambIntroRhesak = new FmodEventInstance("event:/Ambiance/AMB_sfx_cinématique_introRhesak");
            ambFirstDate = new FmodEventInstance("event:/Music/M_Music_intro_cinematique_premiere_date");

            partIntroFaustinius.SetActive(false);
        }

        protected override IEnumerator OnBegin()
        {
            // The image is made opaque first, so the 1 second fade at the end of OnBegin reveals
            // the scene.
            fade.color = new Color(0, 0, 0, 1);
            storyManager.gameObject.SetActive(true);
            partIntroFaustinius.SetActive(true);

            ambIntroRhesak.Start(1f);
            ambFirstDate.Start(10f);

            if (musicCinematicTxt != null)
            {
                musicCinematicTxt.Stop(8f);
            }

            storyManager.StartStory(AssetLibrary.Get<StoryLibrary>().introDialogFaustiniusReditus.messages, EndDialog);

            yield return fade.DOFade(0, 1).WaitForCompletion();
            // Only EndDialog, the callback passed to StartStory, sets isDialogEnded, so the clip
            // lasts as long as the dialog.
            yield return new WaitUntil(() => isDialogEnded);
        }

        private void EndDialog()
        {
            isDialogEnded = true;
        }

        protected override IEnumerator OnEnd()
        {
            if (musicCinematicTxt != null)
            {
                musicCinematicTxt.Stop(8f);
            }
            ambIntroRhesak.Stop(1f);
            ambFirstDate.Stop(3f);

            yield return fade.DOFade(1, 1).WaitForCompletion();
            partIntroFaustinius.SetActive(false);
            fade.color = new Color(0, 0, 0, 0);
            storyManager.gameObject.SetActive(false);
        }

        /// <summary>
        /// Stops both events again when the clip is destroyed, using the same fade times as OnEnd.
        /// </summary>
        protected override void OnDestroyed()
        {
            base.OnDestroyed();

            ambIntroRhesak.Stop(1f);
            ambFirstDate.Stop(3f);
        }
    }
}
