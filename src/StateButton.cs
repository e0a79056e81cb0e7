using UnityEngine;

//the change-car button: 0 truck, 1 loader, 2 digger
public class StateButton : MonoBehaviour
{
    public int nowButtonStateNumber;
    public int stateCount = 3;

    public void OnClick()
    {
        nowButtonStateNumber = (nowButtonStateNumber + 1) % stateCount;
    }
}
