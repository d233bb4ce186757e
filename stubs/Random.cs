// Stand-in for the Unity engine, not the engine's code: random numbers.
namespace UnityEngine;

public static class Random
{
    private static System.Random generator = new System.Random();

    //The top is excluded
    public static int Range(int min, int max) => generator.Next(min, max);

    public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
}
