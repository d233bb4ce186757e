// Stand-in for the Unity engine, not the engine's code: an object of the scene, with its components and children.
using System.Collections.Generic;

namespace UnityEngine;

public class GameObject : Object
{
    public string tag = "Untagged";
    public Transform transform;
    public bool activeSelf { get; private set; } = true;
    internal List<Component> components = new List<Component>();

    //A new object stands in the scene as a root
    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.roots.Add(this);
    }

    public bool activeInHierarchy => activeSelf && (transform.parent == null ? Engine.roots.Contains(this) : transform.parent.gameObject.activeInHierarchy);

    public void SetActive(bool value)
    {
        activeSelf = value;
    }

    public T GetComponent<T>()
    {
        foreach (Component c in components)
        {
            if (c is T found)
            {
                return found;
            }
        }
        return default;
    }

    //This object first, then its parents
    public T GetComponentInParent<T>()
    {
        for (Transform t = transform; t != null; t = t.parent)
        {
            T found = t.gameObject.GetComponent<T>();
            if (found != null)
            {
                return found;
            }
        }
        return default;
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T c = new T();
        c.gameObject = this;
        components.Add(c);
        if (c is MonoBehaviour b && activeInHierarchy)
        {
            Engine.Wake(b);
        }
        return c;
    }
}
