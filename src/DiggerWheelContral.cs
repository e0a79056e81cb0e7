/*
 * Scrolls the track textures of two materials in step with the vehicle's speed and the turning
 * direction of its front-left wheel. It plays wheel particles only while each emitter's parent
 * WaterTrigger reports being in water. Each frame Update derives offsetSpeed from speed,
 * accumulates it into offsettotal, uses the horizontal input to pick which track materials get the
 * offset, and starts or stops the particles.
 */
using System.Collections.Generic;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine;

public class DiggerWheelContral : MonoBehaviour
{
    //测试参数
    //offsetSpeed会随着车速增加而变快，增大的快慢由weight决定
    public Material leftLvdais;
    public Material rightLvdais;
    /// <summary>
    /// Accumulated V offset written to the track materials; forward wheel spin lowers it and
    /// reverse spin raises it, e.g. carSpeed 20 with weight 0.01 moves it by 0.2 per frame.
    /// </summary>
    public float offsettotal;
    public float offsetSpeed = 0.1f;
    public float weight = 0.01f;
    public float carSpeed;
    public List<ParticleSystem> particles;

    // Use this for initialization
    void Start()
    {
    }

    public void stopParticles()
    {
        for (int i = 0; i < particles.Count; i++)
        {
            particles[i].Stop();
        }
    }

    public void startParticles()
    {
        // Each particle's parent must carry a WaterTrigger, since its isInWater flag decides
        // whether that emitter plays.
        for (int i = 0; i < particles.Count; i++)
        {
            //水里才开粒子
          if(particles[i].transform.parent.GetComponent<WaterTrigger>().isInWater)
            {
                // Checking isPlaying keeps an emitter that is already running from being restarted
                // every frame.
                if (particles[i].isPlaying==false)
                    particles[i].Play();
            }
       
        }
    }




    // Update is called once per frame
    void Update()
    {
        carSpeed = transform.GetComponent<RCCCarControllerV2>().speed;
        if (carSpeed > 0)
        {
            offsetSpeed = carSpeed * weight;
            // Wheel rpm within ±0.01 counts as stationary: the offset is left unchanged and the
            // particles stop.
            if (transform.GetComponent<RCCCarControllerV2>().FrontLeftWheelCollider.rpm > 0.01f)
            {
                offsettotal -= offsetSpeed;
                startParticles();
            }
            else if (transform.GetComponent<RCCCarControllerV2>().FrontLeftWheelCollider.rpm < -0.01f)
            {
                startParticles();
                offsettotal += offsetSpeed;
            }
            else
            {
                stopParticles();
            }

            float h = CrossPlatformInputManager.GetAxis("Horizontal");
            // With no steering both tracks share one offset. Steering left (h < 0) updates only
            // the right track unless h drops below -0.95, when the left track gets the negated
            // offset and scrolls the other way; h = -0.5 therefore leaves the left track at its
            // last offset. Steering right mirrors this.
            if (h == 0)
            {
                leftLvdais.SetTextureOffset("_MainTex", new Vector2(0, offsettotal));
                rightLvdais.SetTextureOffset("_MainTex", new Vector2(0, offsettotal));
            }
            else if (h < 0)
            {
                rightLvdais.SetTextureOffset("_MainTex", new Vector2(0, offsettotal));
                if (h < -0.95f)
                {
                    leftLvdais.SetTextureOffset("_MainTex", new Vector2(0, -offsettotal));
                }
            }
            else
            {
                leftLvdais.SetTextureOffset("_MainTex", new Vector2(0, offsettotal));
                if (h > 0.95f)
                {
                    rightLvdais.SetTextureOffset("_MainTex", new Vector2(0, -offsettotal));
                }
            }
        }
        else
        {
            stopParticles();
        }
    }
}
