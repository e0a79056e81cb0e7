using UnityEngine;
using UnityEngine.UI;

public class MissionInfo : MonoBehaviour
{
    public Text text;

    public void FreshInfo(int count)
    {
        text.text = count.ToString();
    }
}
