// Stand-in for the Unity engine, not the engine's code: the base of events.
namespace UnityEngine.Events;

public abstract class UnityEventBase
{
}
