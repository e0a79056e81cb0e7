// Stand-in for Unity's engine (not rebuilt): a shape that the example's enter and exit commands hand to OnTriggerEnter and OnTriggerExit.
namespace UnityEngine
{
    public class Collider : Component
    {
    }
}
