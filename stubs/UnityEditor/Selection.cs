// Stand-in for Unity's editor (not rebuilt): what is selected in the editor; the example's select command sets it.
namespace UnityEditor
{
    public static class Selection
    {
        public static UnityEngine.Object[] objects = new UnityEngine.Object[0];
    }
}
