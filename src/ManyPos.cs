using UnityEngine;

public class ManyPos : MonoBehaviour
{
}
