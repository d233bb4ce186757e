// Stand-in for the Unity engine, not the engine's code: the host's side, which loads the scene, runs the frames and delivers taps.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine;

public static class Engine
{
    internal static List<GameObject> roots = new List<GameObject>();
    internal static List<GameObject> pending = new List<GameObject>();
    public static bool quit;

    //Empties the scene for a new load
    public static void Reset()
    {
        roots.Clear();
        pending.Clear();
        Time.time = Time.deltaTime = 0;
        quit = false;
    }

    //Takes an object out of the scene: a template only gets copied
    public static GameObject Prefab(GameObject template)
    {
        roots.Remove(template);
        return template;
    }

    //The active objects of the scene, parents before their children
    public static List<GameObject> Objects()
    {
        List<GameObject> found = new List<GameObject>();
        foreach (GameObject root in roots.ToArray())
        {
            collect(root, found);
        }
        return found;
    }

    private static void collect(GameObject obj, List<GameObject> found)
    {
        if (obj.activeSelf)
        {
            found.Add(obj);
            obj.transform.children.ForEach(child => collect(child.gameObject, found));
        }
    }

    //One frame: Start, Update, then coroutines and repeated calls; destroyed objects go last
    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        List<MonoBehaviour> behaviours = Objects().SelectMany(obj => obj.components.OfType<MonoBehaviour>()).ToList();
        foreach (MonoBehaviour b in behaviours.Where(b => !b.started && b.gameObject.activeInHierarchy))
        {
            Wake(b);
            b.started = true;
            Send(b, "Start");
        }
        foreach (MonoBehaviour b in behaviours.Where(b => b.started && b.gameObject.activeInHierarchy))
        {
            Send(b, "Update");
        }
        foreach (MonoBehaviour b in behaviours.Where(b => b.gameObject.activeInHierarchy))
        {
            b.runRoutines();
        }
        foreach (GameObject obj in pending.Where(obj => obj != null).ToList())
        {
            obj.transform.detach();
            kill(obj);
        }
        pending.Clear();
    }

    private static void kill(GameObject obj)
    {
        obj.destroyed = true;
        obj.components.ForEach(c => c.destroyed = true);
        obj.transform.children.ForEach(child => kill(child.gameObject));
    }

    //A button runs its clicks while it is interactable; any other object gets OnMouseDown
    public static void Tap(GameObject obj)
    {
        Button button = obj.GetComponent<Button>();
        if (button != null)
        {
            if (button.interactable)
            {
                button.onClick.Invoke();
            }
            return;
        }
        // Every script on the object gets OnMouseDown, with no Collider needed, unlike Unity,
        // where OnMouseDown comes only from a click on a Collider.
        obj.components.OfType<MonoBehaviour>().ToList().ForEach(b => Send(b, "OnMouseDown"));
    }

    //A button, or an object with a script that has OnMouseDown
    public static bool TakesTap(GameObject obj)
    {
        return obj.GetComponent<Button>() != null || obj.components.OfType<MonoBehaviour>().Any(b => find(b, "OnMouseDown") != null);
    }

    internal static void Wake(MonoBehaviour b)
    {
        if (!b.awoken)
        {
            b.awoken = true;
            Send(b, "Awake");
        }
    }

    //Looks the message up on the class, then its base classes, private ones too
    internal static object Send(MonoBehaviour b, string message)
    {
        return find(b, message)?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    private static MethodInfo find(MonoBehaviour b, string message)
    {
        for (Type t = b.GetType(); t != null; t = t.BaseType)
        {
            MethodInfo method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (method != null)
            {
                return method;
            }
        }
        return null;
    }

    internal static GameObject RootOf(Object original)
    {
        return original as GameObject ?? ((Component)original).gameObject;
    }

    //Copies the whole tree; references inside it point at the copies, and each copy gets its own events
    internal static T Copy<T>(T original, Transform parent, Vector3 position, Quaternion rotation) where T : Object
    {
        GameObject source = RootOf(original);
        Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
        GameObject root = copyTree(source, copies);
        root.name = source.name + "(Clone)";
        root.transform.parent = parent;
        root.transform.position = position;
        root.transform.rotation = rotation;
        foreach (Component c in copies.Values.OfType<Component>())
        {
            remap(c, copies);
        }
        foreach (MonoBehaviour b in copies.Values.OfType<MonoBehaviour>().Where(b => b.gameObject.activeInHierarchy))
        {
            Wake(b);
        }
        return (T)copies[original];
    }

    private static GameObject copyTree(GameObject source, Dictionary<Object, Object> copies)
    {
        GameObject obj = new GameObject(source.name) { tag = source.tag };
        obj.SetActive(source.activeSelf);
        obj.transform.rotation = source.transform.rotation;
        copies[source] = obj;
        copies[source.transform] = obj.transform;
        foreach (Component c in source.components.Where(c => c != source.transform))
        {
            Component copy = c.Copy(obj);
            obj.components.Add(copy);
            copies[c] = copy;
        }
        foreach (Transform child in source.transform.children)
        {
            GameObject childCopy = copyTree(child.gameObject, copies);
            childCopy.transform.parent = obj.transform;
            childCopy.transform.localPosition = child.localPosition;
        }
        return obj;
    }

    private static void remap(Component c, Dictionary<Object, Object> copies)
    {
        if (c is Transform)
        {
            return;
        }
        for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
        {
            foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                object value = field.GetValue(c);
                if (value is Object obj && copies.TryGetValue(obj, out Object copy))
                {
                    field.SetValue(c, copy);
                }
                else if (value is Events.UnityEventBase)
                {
                    // Each copy gets a new, empty event, unlike Unity, where Instantiate keeps the
                    // listeners set up in the inspector.
                    field.SetValue(c, Activator.CreateInstance(value.GetType()));
                }
                else if (value is Object[] array)
                {
                    Object[] mapped = (Object[])array.Clone();
                    for (int i = 0; i < mapped.Length; i++)
                    {
                        mapped[i] = array[i] is not null && copies.TryGetValue(array[i], out Object element) ? element : array[i];
                    }
                    field.SetValue(c, mapped);
                }
            }
        }
    }
}
