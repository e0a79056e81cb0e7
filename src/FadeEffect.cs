using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class FadeEffect : MonoBehaviour
{
    private static FadeEffect instance;
    public GameObject mask;
    public Text text;

    void Awake()
    {
        instance = this;
    }

    public static void DoFade(float fadeIn, Action onFaded, string text, float fadeOut)
    {
        instance.mask.SetActive(true);
        instance.text.text = text;
        DOVirtual.DelayedCall(fadeIn, () =>
        {
            if (onFaded != null)
            {
                onFaded();
            }
            DOVirtual.DelayedCall(fadeOut, () => instance.mask.SetActive(false));
        });
    }
}
