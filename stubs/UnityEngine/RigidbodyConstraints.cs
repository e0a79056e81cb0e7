// Stand-in for Unity's engine (not rebuilt): which motions of a body are frozen.
namespace UnityEngine
{
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezeAll = 126
    }
}
