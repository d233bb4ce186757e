// Stand-in for the Unity engine, not the engine's code: a data asset.
namespace UnityEngine;

public class ScriptableObject : Object
{
}
