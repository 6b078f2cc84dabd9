using System.Collections;
using TMPro;
using UnityEngine;

/// <summary>
/// Reveals its text a few characters each frame.
/// </summary>
public class UIProgressiveFadingText : MonoBehaviour
{
    public TextMeshProUGUI text;
    public float charactersPerSecond = 60f;
    public bool ended;

    public void Play()
    {
        ended = false;
        StopAllCoroutines();
        StartCoroutine(Reveal());
    }

    /// <summary>
    /// Shows the whole text at once.
    /// </summary>
    public void End()
    {
        StopAllCoroutines();
        text.maxVisibleCharacters = text.text.Length;
        ended = true;
    }

    private IEnumerator Reveal()
    {
        float visible = 0;
        text.maxVisibleCharacters = 0;
        while (visible < text.text.Length)
        {
            yield return null;
            visible += charactersPerSecond * Time.deltaTime;
            text.maxVisibleCharacters = (int)visible;
        }
        End();
    }
}
