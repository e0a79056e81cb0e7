using UnityEngine;

public class SnowClearer : MonoBehaviour
{
    public CarParkGameRule gameRule;
    public bool shovelFull;
}
