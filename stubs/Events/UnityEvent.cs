// Stand-in for the Unity engine, not the engine's code: an event; listeners run in the order they were added.
using System.Collections.Generic;

namespace UnityEngine.Events;

public class UnityEvent : UnityEventBase
{
    private List<UnityAction> listeners = new List<UnityAction>();

    public void AddListener(UnityAction call) => listeners.Add(call);
    public void RemoveAllListeners() => listeners.Clear();

    public void Invoke()
    {
        foreach (UnityAction call in listeners.ToArray())
        {
            call();
        }
    }
}

public class UnityEvent<T0> : UnityEventBase
{
    private List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

    public void AddListener(UnityAction<T0> call) => listeners.Add(call);
    public void RemoveAllListeners() => listeners.Clear();

    public void Invoke(T0 arg0)
    {
        foreach (UnityAction<T0> call in listeners.ToArray())
        {
            call(arg0);
        }
    }
}
