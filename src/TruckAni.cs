using UnityEngine;

public class TruckAni : MonoBehaviour
{
    public Transform bed;
    public float openAngle = -50;

    //tips the truck bed open
    public void Open()
    {
        bed.localRotation = Quaternion.Euler(openAngle, 0, 0);
    }
}
