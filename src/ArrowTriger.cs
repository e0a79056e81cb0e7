using UnityEngine;

public class ArrowTriger : MonoBehaviour
{
    public TargetArrow arrow;
    public Transform exit;

    public TargetArrow GetArrowComponent
    {
        get { return arrow; }
    }

    public void ChangeTargetToExit()
    {
        arrow.target = exit;
    }
}
