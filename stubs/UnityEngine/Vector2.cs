// Stand-in for Unity's engine (not rebuilt): a point on a plane, such as a texture offset.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
