// Stand-in for the Unity engine, not the engine's code: a rotation, kept as angles.
namespace UnityEngine;

public struct Quaternion
{
    public Vector3 eulerAngles;

    public static Quaternion identity => new Quaternion();
}
