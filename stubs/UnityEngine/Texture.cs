// Stand-in for Unity's engine (not rebuilt): an image asset; a blank placeholder.
namespace UnityEngine
{
    public class Texture : Object
    {
    }
}
