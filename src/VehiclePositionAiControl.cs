using UnityEngine;

public class VehiclePositionAiControl : MonoBehaviour
{
}
