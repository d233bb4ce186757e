// Stand-in for the Unity engine, not the engine's code: the scene namespace that GameController names; the host loads the one scene.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
}
