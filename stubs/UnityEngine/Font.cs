// Stand-in for Unity's engine (not rebuilt): a font asset; a blank placeholder.
namespace UnityEngine
{
    public class Font : Object
    {
    }
}
