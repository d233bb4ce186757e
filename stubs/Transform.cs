// Stand-in for the Unity engine, not the engine's code: position, rotation and the parent and children of an object; rotation is kept but not applied.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component
{
    internal Vector3 localPosition;
    internal List<Transform> children = new List<Transform>();
    private Transform parentTransform;
    public Quaternion rotation;

    public Vector3 position
    {
        get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
        set => localPosition = parentTransform == null ? value : value - parentTransform.position;
    }

    //Keeps the world position, as the engine does
    public Transform parent
    {
        get => parentTransform;
        set
        {
            Vector3 world = position;
            detach();
            parentTransform = value;
            if (value == null)
            {
                Engine.roots.Add(gameObject);
            }
            else
            {
                value.children.Add(this);
            }
            position = world;
        }
    }

    internal void detach()
    {
        if (parentTransform == null)
        {
            Engine.roots.Remove(gameObject);
        }
        else
        {
            parentTransform.children.Remove(this);
        }
    }

    public void Translate(Vector3 translation)
    {
        position += translation;
    }

    public void Rotate(Vector3 axis, float angle)
    {
        rotation.eulerAngles += axis * angle;
    }
}
