// Stand-in for the Unity engine, not the engine's code: an image, blank here.
namespace UnityEngine;

public class Sprite : Object
{
}
