// Stand-in for Unity's player loop (the engine is not rebuilt): the scene's objects and the frame loop that the example and the tests run.
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<(MonoBehaviour owner, string method, float due, float rate)> invokes = new List<(MonoBehaviour, string, float, float)>();

        // One frame: Awake, then Start, for what is new; Update; due Invokes and delayed calls; LateUpdate.
        public static void Frame(float deltaTime)
        {
            Time.unscaledDeltaTime = deltaTime;
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            bool woken = true;
            while (woken)
            {
                woken = false;
                foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.awoken))
                {
                    woken = behaviour.awoken = true;
                    Run(behaviour, "Awake");
                }
                foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started && b.enabled))
                {
                    woken = behaviour.started = true;
                    Run(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.enabled))
            {
                Run(behaviour, "Update");
            }
            for (int i = 0; i < invokes.Count; i++)
            {
                var call = invokes[i];
                if (call.due > Time.time)
                {
                    continue;
                }
                if (call.rate > 0)
                {
                    invokes[i] = (call.owner, call.method, call.due + call.rate, call.rate);
                }
                else
                {
                    invokes.RemoveAt(i--);
                }
                if (call.owner != null)
                {
                    call.owner.Call(call.method);
                }
            }
            DOVirtual.Tick();
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.enabled))
            {
                Run(behaviour, "LateUpdate");
            }
        }

        // A behaviour whose object was destroyed or deactivated earlier in the same pass is skipped.
        static void Run(MonoBehaviour behaviour, string method)
        {
            if (behaviour != null && behaviour.gameObject.activeInHierarchy)
            {
                behaviour.Call(method);
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            return Components<MonoBehaviour>(true).ToList();
        }

        internal static T[] Components<T>(bool activeOnly)
        {
            return objects.Where(o => !activeOnly || o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
        }

        internal static void Destroy(Object obj)
        {
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                component.destroyed = true;
            }
            else if (obj is GameObject gameObject)
            {
                gameObject.transform.parent = null;
                Remove(gameObject, true);
            }
        }

        // Takes a GameObject and its children out of the scene: destroyed, or kept as a prefab.
        internal static void Remove(GameObject gameObject, bool destroy)
        {
            objects.Remove(gameObject);
            gameObject.destroyed = destroy;
            foreach (Component component in gameObject.components)
            {
                component.destroyed = destroy;
            }
            foreach (Transform child in gameObject.transform.children)
            {
                Remove(child.gameObject, destroy);
            }
        }

        internal static void Unload()
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                Remove(gameObject, true);
            }
            invokes.Clear();
            DOVirtual.Clear();
        }
    }
}
