// Stand-in for the Unity engine, not the engine's code: the camera, whose screen is the world itself.
namespace UnityEngine;

public class Camera
{
    public static Camera main = new Camera();

    public Vector3 WorldToScreenPoint(Vector3 position) => position;
}
