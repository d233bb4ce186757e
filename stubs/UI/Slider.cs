// Stand-in for the Unity engine, not the engine's code: a progress bar.
namespace UnityEngine.UI;

public class Slider : Component
{
    public float maxValue, value;
}
