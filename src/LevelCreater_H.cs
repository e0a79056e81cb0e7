using UnityEngine;

public class LevelCreater_H : MonoBehaviour
{
}
