// Stand-in for Unity's UI (not rebuilt): a slider's value.
namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        public float value;
    }
}
