// Stand-in for Realistic Car Controller's vehicle (an outside asset, physics not rebuilt): while canControl, speed and the front left wheel's rpm follow the "Vertical" axis.
using System;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool canControl;
    public float speed;
    public float maxspeed = 60;
    public WheelCollider FrontLeftWheelCollider;

    void Update()
    {
        if (canControl)
        {
            float vertical = CrossPlatformInputManager.GetAxis("Vertical");
            speed = Math.Abs(vertical) * maxspeed;
            FrontLeftWheelCollider.rpm = vertical * maxspeed * 5;
        }
    }
}
