using UnityEngine;

public class LoaderJointAnimator : MonoBehaviour
{
}
