// Stand-in for the Unity engine, not the engine's code: the base of every engine object.
namespace UnityEngine;

public class Object
{
    internal bool destroyed;

    public virtual string name { get; set; }

    //A destroyed object compares equal to null, as in the engine
    public static bool operator ==(Object a, Object b)
    {
        bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
        return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
    }
    public static bool operator !=(Object a, Object b) => !(a == b);
    public override bool Equals(object other) => base.Equals(other);
    public override int GetHashCode() => base.GetHashCode();
    public override string ToString() => name + " (" + GetType().Name + ")";

    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
        return Engine.Copy(original, null, position, rotation);
    }

    //The scripts keep the world position (worldPositionStays is true)
    public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
    {
        Transform source = Engine.RootOf(original).transform;
        return Engine.Copy(original, parent, source.position, source.rotation);
    }

    //Takes effect at the end of the frame
    public static void Destroy(Object obj)
    {
        Engine.pending.Add(obj as GameObject);
    }
}
