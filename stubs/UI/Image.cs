// Stand-in for the Unity engine, not the engine's code: an image on the screen.
namespace UnityEngine.UI;

public class Image : Component
{
    public Sprite sprite;
}
