// Stand-in for Unity's engine (not rebuilt): a component that can be enabled.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool awoken;
        internal bool started;
    }
}
