using UnityEngine;

public class MiniMapPoint : MonoBehaviour
{
}
