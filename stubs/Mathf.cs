// Stand-in for the Unity engine, not the engine's code: maths helpers.
namespace UnityEngine;

public static class Mathf
{
    public static int FloorToInt(float f) => (int)System.Math.Floor(f);
}
