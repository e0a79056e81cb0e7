using UnityEngine;

//a named UI piece
public class UITween : MonoBehaviour
{
    public static void ShowTween(string tweenName)
    {
        Toggle(tweenName, true);
    }

    public static void HideTween(string tweenName)
    {
        Toggle(tweenName, false);
    }

    public static void SetTweenHide(string tweenName)
    {
        Toggle(tweenName, false);
    }

    private static void Toggle(string tweenName, bool show)
    {
        foreach (UITween tween in Resources.FindObjectsOfTypeAll<UITween>())
        {
            if (tween.name == tweenName)
            {
                tween.gameObject.SetActive(show);
            }
        }
    }
}
