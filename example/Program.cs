// The start: does Unity's part for the level scene. It loads the scene, runs frames of 1/30 s and delivers what the player,
// the level's other parts and the editor do, one command a line from standard input (see README.md).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEditor;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Notification = NotificationCenter.Notification;

public static class Program
{
    const float FrameTime = 1 / 30f;

    public static void Main(string[] args)
    {
        string start = args.Length > 0 ? args[0] : "1";
        if (start == "free")
        {
            ModeInfo.GetSington().isFreeMode = true;
        }
        else
        {
            global::Main.Sington().GetUserData().nowlevel = int.Parse(start);
        }
        LevelScene.Register();
        SceneManager.LoadScene(LevelScene.Name);
        Engine.Frame(FrameTime);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (words.Length > 0)
                {
                    Run(words[0], words.Skip(1).ToArray());
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.InnerException ?? e);
            }
        }
    }

    static void Run(string command, string[] args)
    {
        GameObject target = args.Length > 0 ? Find(args[0]) : null;
        if (args.Length > 0 && target == null && command != "frames" && command != "post" && command != "axis" && command != "select")
        {
            Console.WriteLine("No object " + args[0]);
            return;
        }
        switch (command)
        {
            case "frames":
                for (int i = 0; i < int.Parse(args[0]); i++)
                {
                    Engine.Frame(FrameTime);
                }
                break;
            case "click":
                Button button = target.GetComponent<Button>();
                if (button == null || !button.interactable || !target.activeInHierarchy)
                {
                    Console.WriteLine(args[0] + " can't be clicked");
                    return;
                }
                button.onClick.Invoke();
                break;
            case "post":
                NotificationCenter.DefaultCenter.PostNotification(null, args[0]);
                break;
            case "call":
                MethodInfo method = null;
                Component owner = Components(target).FirstOrDefault(c => (method = c.GetType().GetMethod(args[1])) != null);
                if (owner == null)
                {
                    Console.WriteLine("No method " + args[1]);
                    return;
                }
                object[] values = method.GetParameters().Select(p => p.ParameterType == typeof(Notification) ? new Notification(null, args[2]) : Convert.ChangeType(args[2], p.ParameterType)).ToArray();
                method.Invoke(owner, values);
                break;
            case "enter":
            case "exit":
                target.SendMessage(command == "enter" ? "OnTriggerEnter" : "OnTriggerExit", Find(args[1]).GetComponent<Collider>());
                break;
            case "axis":
                CrossPlatformInputManager.SetAxis(args[0], float.Parse(args[1]));
                break;
            case "select":
                Selection.objects = args.Select(name => Resources.Load(name) ?? Find(name)).Where(o => o != null).ToArray();
                break;
            case "menu":
                string item = string.Join(" ", args.Skip(1));
                foreach (Component component in Components(target))
                {
                    foreach (MethodInfo menu in component.GetType().GetMethods().Where(m => m.GetCustomAttribute<ContextMenuAttribute>()?.menuItem == item))
                    {
                        menu.Invoke(component, null);
                    }
                }
                break;
            case "set":
                Set(target, args[1], args[2]);
                break;
            case "inspect":
                Inspect(target);
                break;
            default:
                Console.WriteLine("Unknown command " + command);
                break;
        }
    }

    // Any object of the scene by name, inactive ones too.
    static GameObject Find(string name)
    {
        return Resources.FindObjectsOfTypeAll<Transform>().Select(t => t.gameObject).FirstOrDefault(o => o.name == name);
    }

    static IEnumerable<Component> Components(GameObject target)
    {
        return Resources.FindObjectsOfTypeAll<Component>().Where(c => c.gameObject == target);
    }

    // As the inspector sets a field; "active" is the object's own check box.
    static void Set(GameObject target, string fieldName, string value)
    {
        if (fieldName == "active")
        {
            target.SetActive(bool.Parse(value));
            return;
        }
        foreach (Component component in Components(target))
        {
            FieldInfo field = component.GetType().GetField(fieldName);
            if (field == null)
            {
                continue;
            }
            if (field.GetValue(component) is List<string> words)
            {
                words.Add(value);
            }
            else
            {
                field.SetValue(component, field.FieldType == typeof(LayerMask) ? (LayerMask)int.Parse(value) : Convert.ChangeType(value, field.FieldType));
            }
            return;
        }
        Console.WriteLine("No field " + fieldName);
    }

    static void Inspect(GameObject target)
    {
        Console.WriteLine(target.name + (target.activeSelf ? " (active)" : " (inactive)"));
        foreach (Component component in Components(target))
        {
            Console.WriteLine("  " + component.GetType().Name + ":" + Members(component, typeof(Component)));
        }
    }

    // The public fields and properties below the given base type, as the inspector shows them.
    static string Members(object value, Type stop)
    {
        string text = "";
        for (Type type = value.GetType(); type != stop && type != typeof(object); type = type.BaseType)
        {
            BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public;
            foreach (FieldInfo field in type.GetFields(flags).Where(f => f.GetCustomAttribute<HideInInspector>() == null))
            {
                text += " " + field.Name + "=" + Format(field.GetValue(value));
            }
            foreach (PropertyInfo property in type.GetProperties(flags).Where(p => stop == typeof(Component) && p.GetIndexParameters().Length == 0))
            {
                text += " " + property.Name + "=" + Format(property.GetValue(value));
            }
        }
        return text;
    }

    static string Format(object value)
    {
        if (value is UnityEngine.Object obj)
        {
            return obj == null ? "null" : obj.name;
        }
        if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum)
        {
            return value == null ? "null" : value.ToString();
        }
        if (value is IEnumerable list)
        {
            return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
        }
        return "{" + Members(value, typeof(object)).Trim() + "}";
    }
}
