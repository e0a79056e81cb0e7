/*
 * Tracks whether this object overlaps a trigger tagged "Water". It plays waterWave on entry, stops
 * it on exit, and exposes isInWater, which DiggerWheelContral reads to decide whether wheel
 * particles may play.
 */
using UnityEngine;

public class WaterTrigger : MonoBehaviour {
    public ParticleSystem waterWave;
    public bool isInWater;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider collider)
    {

        if (collider.gameObject.tag =="Water")
        {
            waterWave.Play();
            isInWater = true;
        }

    }

    void OnTriggerExit(Collider collider)
    {
        if (collider.gameObject.tag == "Water")
        {
            print("likai..............");
            waterWave.Stop();
             isInWater = false;
        }
       
    }
}
