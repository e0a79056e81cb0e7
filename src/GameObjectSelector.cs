using System.Collections.Generic;
using System.Linq;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

public class GameObjectSelector : MonoBehaviour
{
    public string targetTypeName;
    public List<Component> results = new List<Component>();

    //every component in the scene whose type has that name
    [ContextMenu("Select")]
    public void Select()
    {
        results = FindObjectsOfType<Component>().Where(component => component.GetType().Name == targetTypeName).ToList();
    }

    public static List<T> GetSelectedTypeObject<T>() where T : Object
    {
#if UNITY_EDITOR
        return Selection.objects.OfType<T>().ToList();
#else
        return new List<T>();
#endif
    }
}
