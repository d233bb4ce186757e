// Stand-in for the Unity engine, not the engine's code: what is attached to a GameObject.
namespace UnityEngine;

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public override string name { get => gameObject.name; set => gameObject.name = value; }
    public string tag { get => gameObject.tag; set => gameObject.tag = value; }

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();

    //A copy of this component for another object
    internal virtual Component Copy(GameObject owner)
    {
        Component copy = (Component)MemberwiseClone();
        copy.gameObject = owner;
        return copy;
    }
}
