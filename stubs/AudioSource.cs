// Stand-in for the Unity engine, not the engine's code: plays sounds by writing their names to the console.
namespace UnityEngine;

public class AudioSource : Component
{
    public void PlayOneShot(AudioClip clip)
    {
        System.Console.WriteLine("sound: " + clip.name);
    }
}
