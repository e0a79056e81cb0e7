using UnityEngine;

public class FullTruckAnimation : MonoBehaviour
{
}
