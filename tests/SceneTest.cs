using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//Loads a fresh scene for each test and runs typed commands in it, as a player does
public abstract class SceneTest
{
    protected Player player => GameController.instance.player;
    protected City city => player.selectedCity;

    protected SceneTest()
    {
        //Random removes places without resource: load again until both plots keep one
        do
        {
            Scene.Load();
        }
        while (Host.Find("insidePlace") == null || Host.Find("outsidePlace") == null);
    }

    //Each command must be understood, so the screen comes back
    protected static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Assert.Contains("resources: ", Host.Run(command));
        }
    }

    protected static T Get<T>(string name) => Host.Find(name).GetComponent<T>();

    protected static string[] Texts(string name) => Engine.Objects().Where(obj => obj.name == name).Select(obj => obj.GetComponent<Text>().text).ToArray();
}
