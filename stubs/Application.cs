// Stand-in for the Unity engine, not the engine's code: the application.
namespace UnityEngine;

public static class Application
{
    //Ends the host's frame loop, not the process
    public static void Quit()
    {
        Engine.quit = true;
    }
}
