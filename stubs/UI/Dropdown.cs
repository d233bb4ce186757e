// Stand-in for the Unity engine, not the engine's code: a list of options; choosing another one raises onValueChanged.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI;

public class Dropdown : Component
{
    public List<string> options = new List<string>();
    public UnityEvent<int> onValueChanged = new UnityEvent<int>();
    private int chosen;

    public int value
    {
        get => chosen;
        set
        {
            if (value != chosen)
            {
                chosen = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public void ClearOptions()
    {
        options.Clear();
        chosen = 0;
    }

    public void AddOptions(List<string> added)
    {
        options.AddRange(added);
    }
}
