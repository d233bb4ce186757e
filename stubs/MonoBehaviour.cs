// Stand-in for the Unity engine, not the engine's code: a script, with its coroutines and repeated calls.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public class MonoBehaviour : Component
{
    internal bool awoken, started;
    private List<Routine> routines = new List<Routine>();

    //A coroutine, or a method called again and again
    private class Routine
    {
        public IEnumerator coroutine;
        public string method;
        public float next, rate;
    }

    public static void print(object message)
    {
        Debug.Log(message);
    }

    //Runs to its first yield at once
    public void StartCoroutine(string methodName)
    {
        Routine r = new Routine { coroutine = (IEnumerator)Engine.Send(this, methodName) };
        routines.Add(r);
        step(r);
    }

    public void InvokeRepeating(string methodName, float time, float repeatRate)
    {
        routines.Add(new Routine { method = methodName, next = Time.time + time, rate = repeatRate });
    }

    //Called each frame after Update
    internal void runRoutines()
    {
        foreach (Routine r in routines.ToArray())
        {
            if (Time.time < r.next)
            {
                continue;
            }
            if (r.coroutine != null)
            {
                step(r);
            }
            else
            {
                r.next += r.rate;
                Engine.Send(this, r.method);
            }
        }
    }

    private void step(Routine r)
    {
        if (r.coroutine.MoveNext())
        {
            r.next = Time.time + ((r.coroutine.Current as WaitForSeconds)?.seconds ?? 0);
        }
        else
        {
            routines.Remove(r);
        }
    }

    internal override Component Copy(GameObject owner)
    {
        MonoBehaviour copy = (MonoBehaviour)base.Copy(owner);
        copy.awoken = copy.started = false;
        copy.routines = new List<Routine>();
        return copy;
    }
}
