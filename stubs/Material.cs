// Stand-in for the Unity engine, not the engine's code: a surface, of which only the colour is kept.
namespace UnityEngine;

public class Material : Object
{
    public Color color = Color.white;
}
