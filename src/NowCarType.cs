using UnityEngine;

public class NowCarType : MonoBehaviour
{
}
