using System.Collections;
using TMPro;
using UnityEngine;
using ZenveVik.Utils.Fmod;

namespace Mechanicus.Cutscenes
{
    /// <summary>
    /// One clip of the intro sequence: set up once, then played from its beginning to its end.
    /// </summary>
    public abstract class SequenceClipIntroSequence : MonoBehaviour
    {
        /// <summary>
        /// The intro text's music, handed in by whoever plays the intro; either may stay null.
        /// </summary>
        public FmodEventInstance musicCinematicTxt;
        public FmodEventInstance musicCinematicTxtLoop;

        public void Initialize()
        {
            OnInitialize();
        }

        /// <summary>
        /// Runs the clip's beginning, then its end; start it as a coroutine on the clip.
        /// </summary>
        public IEnumerator Play()
        {
            yield return OnBegin();
            yield return OnEnd();
        }

        void OnDestroy()
        {
            OnDestroyed();
        }

        protected abstract void OnInitialize();
        protected abstract IEnumerator OnBegin();
        protected abstract IEnumerator OnEnd();

        /// <summary>
        /// Stops what the clip still runs.
        /// </summary>
        protected virtual void OnDestroyed()
        {
            StopAllCoroutines();
        }

        /// <summary>
        /// Shows the text in the centre of the screen for three seconds, then hides it.
        /// </summary>
        protected IEnumerator DisplayTextCenter(TextMeshProUGUI text)
        {
            text.transform.localPosition = Vector3.zero;
            text.gameObject.SetActive(true);
            yield return new WaitForSeconds(3);
            text.gameObject.SetActive(false);
        }
    }
}
