// Stand-in for the Unity engine, not the engine's code: a text on the screen.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
    public Color color = Color.white;
}
