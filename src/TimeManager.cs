using UnityEngine;

public class TimeManager : MonoBehaviour
{
    public static float scale
    {
        get { return Time.timeScale; }
        set { Time.timeScale = value; }
    }
}
