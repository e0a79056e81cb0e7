using UnityEngine;

public class LoaderAutoLoad : MonoBehaviour
{
}
