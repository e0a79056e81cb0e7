using UnityEngine;

public class PitArea : MonoBehaviour
{
    //0 empty to 1 full
    public float value;
    public Transform fill;

    public void FreshValue(float newValue)
    {
        value = newValue;
        fill.localScale = new Vector3(1, value, 1);
    }
}
