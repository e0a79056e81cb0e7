// Stand-in for Unity's engine (not rebuilt): a text file loaded through Resources.
namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text;

        public TextAsset(string text)
        {
            this.text = text;
        }
    }
}
