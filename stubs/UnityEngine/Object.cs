// Stand-in for Unity's engine (not rebuilt): the base of every engine object; a destroyed one compares equal to null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool aIsNull = (object)a == null || a.destroyed;
            bool bIsNull = (object)b == null || b.destroyed;
            return aIsNull || bIsNull ? aIsNull && bIsNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return this == other as Object;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.Components<T>(true);
        }

        public static void Destroy(Object obj)
        {
            Engine.Destroy(obj);
        }

        // Copies a GameObject with its children and components; references inside the copy point to the copies.
        public static Object Instantiate(Object original)
        {
            GameObject source = original as GameObject;
            if (source == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            Dictionary<object, object> copies = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            Collect(source, copies);
            foreach (object copy in new List<object>(copies.Values))
            {
                CopyFields(copy, copies);
                if (copy is Behaviour behaviour)
                {
                    behaviour.awoken = behaviour.started = false;
                }
                if (copy is GameObject gameObject)
                {
                    Engine.objects.Add(gameObject);
                }
            }
            GameObject root = (GameObject)copies[source];
            root.transform.parent = null;
            root.name = source.name + "(Clone)";
            return root;
        }

        static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        static void Collect(GameObject source, Dictionary<object, object> copies)
        {
            copies[source] = memberwiseClone.Invoke(source, null);
            foreach (Component component in source.components)
            {
                copies[component] = memberwiseClone.Invoke(component, null);
            }
            foreach (Transform child in source.transform.children)
            {
                Collect(child.gameObject, copies);
            }
        }

        static void CopyFields(object copy, Dictionary<object, object> copies)
        {
            for (Type type = copy.GetType(); type != null; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    field.SetValue(copy, Map(field.GetValue(copy), copies));
                }
            }
        }

        // Lists and serializable classes are copied as Unity serializes them; engine objects of the copied hierarchy are swapped for their copies.
        static object Map(object value, Dictionary<object, object> copies)
        {
            if (value == null || value is string || value is Delegate)
            {
                return value;
            }
            if (copies.TryGetValue(value, out object copy))
            {
                return copy;
            }
            Type type = value.GetType();
            if (value is IList list)
            {
                IList newList = type.IsArray ? (IList)((Array)value).Clone() : (IList)Activator.CreateInstance(type, list);
                for (int i = 0; i < newList.Count; i++)
                {
                    newList[i] = Map(newList[i], copies);
                }
                return newList;
            }
            if (value is Object || !type.IsClass || !type.IsDefined(typeof(SerializableAttribute), false) || type.Assembly == typeof(object).Assembly)
            {
                return value;
            }
            copy = memberwiseClone.Invoke(value, null);
            copies[value] = copy;
            CopyFields(copy, copies);
            return copy;
        }
    }
}
