/*
 * Runs the digger's scripted dig sequence. A "startAction" notification starts the joint sequence,
 * and the other public methods act as step hooks: they lock driving and hide the control UI, fill
 * pit areas, toggle the particle object and finally hand control back. animationStart and
 * animationComplete share state on CarParkGameRule.single and must run as a pair, since only
 * animationComplete restores driving and posts "completeDiggerAnimationToComplete".
 */
using JointItems;
using UnityEngine;

public class DiggerControl : MonoBehaviour {
    public JointItemSequenceAction sequenceAction;
    public PitArea groundArea;
    public GameObject particle;
    // Use this for initialization
    void Start () {
        // Registers for "startAction", which matches the name of the public startAction method
        // below.
        NotificationCenter.DefaultCenter.AddObserver(this, "startAction");
	}

    void Update () {
    }

    public void startAction()
    {
        sequenceAction.BeginSequenceAction();
    }

    public void animationStart()
    {
        // Driving stays disabled until animationComplete sets canControl back to true.
        transform.GetComponent<RCCCarControllerV2>().canControl = false;
        CarParkGameRule.single.uiCtrl.controlRoots.SetActive(false);
        CarParkGameRule.single.followCamera.ChangeCameraByNameWithFade("UnLoadObject", 0.5f, 0.5f);
        CarParkGameRule.single.isDiggerAnimationing = true;
    }

    public void animationComplete()
    {
        Debug.Log("---------------------------->digger`s animation complete is on");

        CarParkGameRule.single.isDiggerAnimationing = false;
        transform.GetComponent<RCCCarControllerV2>().canControl = true;
        CarParkGameRule.single.uiCtrl.controlRoots.SetActive(true);
        Debug.Log("---------------------------->send completeDiggerAnimationToComplete to nortificationcenter");
        NotificationCenter.DefaultCenter.PostNotification(this,"completeDiggerAnimationToComplete");
        Debug.Log("---------------------------->digger`s animation omplete is over");
    }

    public void setDumpTruckFullArea()
    {
        // Passes the player's dump area pit the same 1f that setFullArea passes to groundArea.
        CarParkGameRule.single.userDumpArea.pitArea.FreshValue(1f);
    }

    public void setFullArea()
    {
        groundArea.FreshValue(1f);
    }

    public void startParti()
    {
        particle.SetActive(true);
        // Enables the truck's FullTruckAnimation only while isChangeFullTruck is set; endParti
        // checks the same flag before filling the dump area.
        if (CarParkGameRule.single.isChangeFullTruck)
        {
            CarParkGameRule.single.userCar.GetComponent<FullTruckAnimation>().enabled = true;
        }
    }

    public void endParti()
    {
        try
        {
            particle.SetActive(false);
            if (CarParkGameRule.single.isChangeFullTruck)
            {
                setDumpTruckFullArea();
            }
        }
        catch (System.Exception ex)
        {
            // Any exception in the block, such as one from an unassigned particle, is logged with
            // this object's name instead of propagating.
            Debug.Log(gameObject.name +" --> endParti Error : "+ ex.Message);
        }
    }
}
