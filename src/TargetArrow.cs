using UnityEngine;

//stands over followtarget, turned to target
public class TargetArrow : MonoBehaviour
{
    public Transform followtarget;
    public Transform target;
    public bool isloaderTarget;
    public float height = 3;

    public void Update()
    {
        if (followtarget != null && target != null)
        {
            transform.position = followtarget.position + new Vector3(0, height, 0);
            transform.LookAt(target);
        }
    }
}
