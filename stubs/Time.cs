// Stand-in for the Unity engine, not the engine's code: the game clock, moved on by Engine.Frame.
namespace UnityEngine;

public static class Time
{
    public static float time { get; internal set; }
    public static float deltaTime { get; internal set; }
}
