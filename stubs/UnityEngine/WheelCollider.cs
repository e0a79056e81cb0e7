// Stand-in for Unity's engine (not rebuilt): a wheel, with no simulation.
namespace UnityEngine
{
    public class WheelCollider : Collider
    {
        public float rpm;
    }
}
