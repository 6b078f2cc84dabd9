/*
 * Plays the cutscene clip that introduces the characters. A centred text is shown, a rotator
 * scales in, portal cards slide up, a planet material steps through transition values, and a story
 * dialog runs. OnInitialize creates the FMOD instances and hides every part. OnBegin drives the
 * sequence and returns once the story calls EndDialog, while the tweens it started keep running on
 * their own. OnEnd stops the map loop, fades to black and hides the parts.
 */
using ZenveVik.AssetLibrary;
using DG.Tweening;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Libraries;
using System.Collections;
using ZenveVik.Utils.Fmod;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Sirenix.OdinInspector;

namespace Mechanicus.Cutscenes
{
    public class IntroDialogIntroduiceCharacters : SequenceClipIntroSequence
    {
        private FmodEventInstance ambIntroRhesak;
        private FmodEventInstance ambWarp;
        private FmodEventInstance ambNoosphere;

        [SerializeField]
        GameObject part0;
        [SerializeField]
        GameObject portalCards;
        [SerializeField]
        GameObject rotator;
        [SerializeField]
        MeshRenderer planetUI;
        [SerializeField]
        GameObject fxs;


        [SerializeField]
        [DrawWithUnity]
        [FMODUnity.EventRef]
        string noosphereMapLoop;

        private FmodEventInstance noosphereMapLoopInstance;

        public TextMeshProUGUI txtThesak;

        [SerializeField]
        StoryManager storyManager;
        [SerializeField]
        Image fade;

        private bool isDialogEnded;

        protected override void OnInitialize()
        {
            fade.color = new Color(0, 0, 0, 0);

            ambIntroRhesak = new FmodEventInstance("event:/Ambiance/AMB_sfx_cinématique_introRhesak");
            ambWarp = new FmodEventInstance("event:/Ambiance/M_Amb_Cinématique_WARP_OneShot");
            ambNoosphere = new FmodEventInstance("event:/Ambiance/M_Amb_EnterNoosphere");

            try
            {
                // Any exception from attaching the noosphere instance is caught and ignored, so
                // OnInitialize still creates the map loop and hides the parts.
                FMODUnity.RuntimeManager.AttachInstanceToGameObject(ambNoosphere.eventInstance, this.transform, new Rigidbody());
            }
            catch(Exception)
            {
            }
            noosphereMapLoopInstance = new FmodEventInstance(noosphereMapLoop);

            part0.SetActive(false);
            portalCards.gameObject.SetActive(false);
            rotator.gameObject.SetActive(false);
            fxs.gameObject.SetActive(false);
            this.txtThesak.gameObject.SetActive(false);
        }

        protected override IEnumerator OnBegin()
        {
            storyManager.gameObject.SetActive(true);
            part0.SetActive(true);

            // part0 is held for 2 seconds before the ambience starts and musicCinematicTxtLoop, if
            // set, is stopped.
            yield return new WaitForSeconds(2);
            ambIntroRhesak.Start(0f);
            if (musicCinematicTxtLoop != null)
            {
                musicCinematicTxtLoop.Stop(4f);
            }

            //start ambience sequence 1
            base.gameObject.SafePlayOneShotAttached("event:/UI/UI_SFX_cinematique_01");
            // Blocks until the centred txtThesak text sequence finishes, then waits 1 more second.
            yield return StartCoroutine(DisplayTextCenter(txtThesak));

            yield return new WaitForSeconds(1);

            rotator.gameObject.SetActive(true);
            rotator.transform.localScale = Vector3.zero;
            // The rotator scales from zero to full size over 2 seconds after a 0.5 second delay.
            // Only after that do the effects, the map loop and the portal cards appear, with the
            // cards moving from local y -5 to -2 in 0.5 seconds.
            rotator.transform.DOScale(Vector3.one, 2).SetDelay(.5f).SetEase(Ease.InOutSine).OnComplete(() =>
            {
                fxs.gameObject.SetActive(true);
                noosphereMapLoopInstance.Start(2f);
                portalCards.gameObject.SetActive(true);
                portalCards.transform.localPosition = new Vector3(0, -5, 0f);
                portalCards.transform.DOLocalMoveY(-2, .5f).SetEase(Ease.OutExpo);
            });


            // This tween is not awaited. It starts after 1 second, moves _Transition from its
            // current value to 6 over 3 seconds, and plays twice. Mathf.Round writes whole steps,
            // so 2.4 is written as 2 and 2.6 as 3.
            DOTween.To(() => planetUI.material.GetFloat("_Transition"), x => planetUI.material.SetFloat("_Transition", Mathf.Round(x)), 6, 3).SetDelay(1).SetLoops(2);

            storyManager.StartStory(AssetLibrary.Get<StoryLibrary>().introDialogIntroduiceCharacters.messages, EndDialog);
            // The story starts in the same frame as the tweens, so the dialog plays over the
            // animation.
            yield return new WaitUntil(() => isDialogEnded);
        }

        private void EndDialog()
        {
            isDialogEnded = true;
        }

        protected override IEnumerator OnEnd()
        {
            noosphereMapLoopInstance.Stop(2f);
            yield return fade.DOFade(1, 0.5f).WaitForCompletion();
            fade.color = new Color(0, 0, 0, 0);

            storyManager.gameObject.SetActive(false);
            txtThesak.gameObject.SetActive(false);

            part0.SetActive(false);

            ambIntroRhesak.Stop(2f);

            if (musicCinematicTxtLoop != null)
            {
                musicCinematicTxtLoop.Stop(4f);
            }
        }

        protected override void OnDestroyed()
        {
            // Stops the map loop, the ambience and musicCinematicTxtLoop again when the clip is
            // destroyed, using OnEnd's fade times.
            base.OnDestroyed();

            noosphereMapLoopInstance.Stop(2f);
            ambIntroRhesak.Stop(2f);

            if (musicCinematicTxtLoop != null)
            {
                musicCinematicTxtLoop.Stop(4f);
            }
        }
    }
}
