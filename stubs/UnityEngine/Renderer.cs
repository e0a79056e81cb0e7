// Stand-in for Unity's engine (not rebuilt): what draws an object, with its materials; nothing is drawn.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public Material[] sharedMaterials = new Material[0];

        public Material material
        {
            get { return sharedMaterials[0]; }
        }
    }
}
