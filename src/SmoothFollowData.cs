using UnityEngine;

[System.Serializable]
public class SmoothFollowData
{
    public string name;
    public bool isFirstPerson;
    //the camera's offset from the target
    public Vector3 offset;
}
