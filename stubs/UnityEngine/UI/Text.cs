// Stand-in for Unity's UI (not rebuilt): a text on screen; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
        public Font font;
    }
}
