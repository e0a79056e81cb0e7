using System.Collections.Generic;

namespace ExtensityMethodLibrary
{
    public static class ExtensityMethod
    {
        //removes the null and destroyed items
        public static void ClearNullItem<T>(ref List<T> list)
        {
            list.RemoveAll(item => item == null || (item is UnityEngine.Object obj && obj == null));
        }
    }
}
