// Stand-in for Unity's engine (not rebuilt): a body's physics state, with no simulation.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 centerOfMass;
        public RigidbodyConstraints constraints;
    }
}
