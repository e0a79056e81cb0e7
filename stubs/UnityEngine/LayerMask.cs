// Stand-in for Unity's engine (not rebuilt): a set of layers, one bit a layer.
namespace UnityEngine
{
    public struct LayerMask
    {
        public int value;

        public static implicit operator LayerMask(int value)
        {
            return new LayerMask { value = value };
        }
    }
}
