// Stand-in for the Unity engine, not the engine's code: an inspector attribute, with no effect here.
namespace UnityEngine;

public class HideInInspectorAttribute : System.Attribute
{
}
