// Stand-in for the Unity engine, not the engine's code: a text in the world.
namespace UnityEngine;

public class TextMesh : Component
{
    public string text;
    public int fontSize;
    public Color color = Color.white;
}
