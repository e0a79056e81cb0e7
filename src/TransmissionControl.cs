using UnityEngine;

public class TransmissionControl : MonoBehaviour
{
    private static TransmissionControl instance;
    public bool inMoving;
    public float speed = 2;

    public static TransmissionControl GetInstance()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        if (inMoving)
        {
            transform.position = transform.position + new Vector3(0, 0, speed * Time.deltaTime);
        }
    }
}
