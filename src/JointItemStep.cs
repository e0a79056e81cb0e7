using UnityEngine;

namespace JointItems
{
    [System.Serializable]
    public class JointItemStep
    {
        public float delay;
        public Transform joint;
        public Vector3 angles;
        public GameObject target;
        public string message;
    }
}
