using UnityEngine;

//the loader's shovel
public class LoaderArea : MonoBehaviour
{
    public PitArea pitArea;
    public ParticleSystem partices;

    public void isShowPartices()
    {
        if (pitArea.value > 0)
        {
            partices.Play();
        }
        else
        {
            partices.Stop();
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<DumpTruckArea>() != null)
        {
            CarParkGameRule.single.loaderIsTriggerTruck = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.GetComponent<DumpTruckArea>() != null)
        {
            CarParkGameRule.single.loaderIsTriggerTruck = false;
        }
    }
}
