using UnityEngine;

public class DumpTruckArea : MonoBehaviour
{
    public PitArea pitArea;
    public GameObject transferZone;

    public void ToggleTransfer(bool on)
    {
        transferZone.SetActive(on);
    }
}
