// Stand-in for the Unity engine, not the engine's code: a button; Engine.Tap clicks it.
using UnityEngine.Events;

namespace UnityEngine.UI;

public class Button : Component
{
    public UnityEvent onClick = new UnityEvent();
    public bool interactable = true;
}
