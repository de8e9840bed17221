using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the program afresh, with nothing saved, and plays it through typed commands.
public abstract class Game
{
    StringWriter output = new StringWriter();

    protected Game()
    {
        foreach (GameObject gameObject in Engine.objects.ToArray())
        {
            Object.Destroy(gameObject);
        }
        PlayerPrefs.DeleteAll();
        SessionManager.Instance = null;
        SessionManager.countForInitialAd = 0;
        BikeSelection.BIKEIndex = 0;
        MainMenu.isNext = false;
        Time.timeScale = 1;
        AudioListener.volume = 1;
        System.Console.SetOut(output);
        Program.Begin();
    }

    // Runs the commands and returns what they printed, which holds no error.
    protected string Run(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (string command in commands)
        {
            Program.Command(command);
        }
        Assert.DoesNotContain("Exception", output.ToString());
        return output.ToString();
    }

    // From the menu through the garage to a level, and 0.2 s more for the car to reach Start.
    protected string Drive(string level = "Level1")
    {
        return Run("Play", "Drive", level, "wait 3.3");
    }

    protected static bool Shown(string name)
    {
        return Program.Find(name) != null;
    }

    protected static T Get<T>(string name) where T : Component
    {
        return Program.Find(name).GetComponent<T>();
    }
}
