using UnityEngine;

public class RecordPosition : MonoBehaviour
{
}
