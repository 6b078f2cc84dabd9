/*
 * Runs an intro text as coroutines. Play activates the object, starts the text and keeps playing
 * true until the text reports ended. Fade waits for the fader's completion callback and then
 * deactivates the object. Skip ends the text early and returns false, or returns true when nothing
 * is playing.
 */
using System.Collections;
using UnityEngine;

public class IntroductionText : MonoBehaviour
{
    public UIFadeEffect fader;
    public UIProgressiveFadingText introText;

    private bool playing;

    public bool Skip()
    {
        if (!playing)
        {
            return true;
        }

        introText.End();
        StopAllCoroutines();
        playing = false;

        return false;
    }

    public void End()
    {
        StopAllCoroutines();
    }

    public IEnumerator Play()
    {
        playing = true;
        gameObject.SetActive(true);
        introText.Play();
        yield return new WaitUntil(() => introText.ended);
        playing = false;
    }

    public IEnumerator Fade()
    {
        bool faded = false;
        fader.FadeOut(() => { faded = true; });
        yield return new WaitUntil(() => faded);
        playing = false;
        gameObject.SetActive(false);
    }

    public bool IsPlaying()
    {
        return playing;
    }
}
