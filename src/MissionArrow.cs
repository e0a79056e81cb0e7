using UnityEngine;

public class MissionArrow : MonoBehaviour
{
    public Transform lookTarget;

    void Update()
    {
        if (lookTarget != null)
        {
            transform.LookAt(lookTarget);
        }
    }

    public void ChangeColor(Color color)
    {
        GetComponent<Renderer>().material.color = color;
    }
}
