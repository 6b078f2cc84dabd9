using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades its graphic to transparent over its duration.
/// </summary>
public class UIFadeEffect : MonoBehaviour
{
    public Graphic graphic;
    public float duration = 1f;

    /// <summary>
    /// Calls onComplete once the graphic is transparent.
    /// </summary>
    public void FadeOut(Action onComplete)
    {
        graphic.DOFade(0, duration).OnComplete(onComplete);
    }
}
