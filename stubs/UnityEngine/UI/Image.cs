// Stand-in for Unity's UI (not rebuilt): an image on screen; nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
    }
}
