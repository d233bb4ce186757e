// Stand-in for the Unity engine, not the engine's code: what a coroutine waits on.
namespace UnityEngine;

public class WaitForSeconds
{
    internal float seconds;

    public WaitForSeconds(float seconds)
    {
        this.seconds = seconds;
    }
}
