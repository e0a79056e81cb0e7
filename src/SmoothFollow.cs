using System.Collections.Generic;
using UnityEngine;

//keeps the camera at the current view's offset from the target
public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public List<SmoothFollowData> cameraDatas = new List<SmoothFollowData>();
    public SmoothFollowData nowCamera;

    void LateUpdate()
    {
        if (target != null && nowCamera != null)
        {
            transform.position = target.position + nowCamera.offset;
        }
    }

    public void ChangeCameraByName(string name)
    {
        SmoothFollowData data = ReturnCamera(name);
        if (data != null)
        {
            nowCamera = data;
        }
    }

    public SmoothFollowData ReturnCamera(string name)
    {
        return cameraDatas.Find(data => data.name == name);
    }

    public void ChangeCameraByNameWithFade(string name, float fadeIn, float fadeOut)
    {
        FadeEffect.DoFade(fadeIn, () => ChangeCameraByName(name), string.Empty, fadeOut);
    }
}
