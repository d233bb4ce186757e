// Stand-in for the Unity engine, not the engine's code: draws an object; nothing is drawn here.
namespace UnityEngine;

public class MeshRenderer : Component
{
    public Material material;
}
