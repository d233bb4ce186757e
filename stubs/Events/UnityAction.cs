// Stand-in for the Unity engine, not the engine's code: the listeners of events.
namespace UnityEngine.Events;

public delegate void UnityAction();
public delegate void UnityAction<T0>(T0 arg0);
