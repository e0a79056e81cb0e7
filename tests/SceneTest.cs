// Loads the example's level scene as the example does and runs its frames; a test that logged an exception fails.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest : IDisposable
{
    protected readonly StringWriter log = new StringWriter();
    protected CarParkGameRule rule;

    protected void Load(int level = 1, bool free = false)
    {
        Console.SetOut(log);
        Time.timeScale = 1;
        CrossPlatformInputManager.SetAxis("Vertical", 0);
        CrossPlatformInputManager.SetAxis("Horizontal", 0);
        Main.Sington().GetUserData().nowlevel = level;
        ModeInfo.GetSington().isFreeMode = free;
        LevelScene.Register();
        SceneManager.LoadScene(LevelScene.Name);
        Frames(1);
        rule = CarParkGameRule.single;
    }

    // Frames of 1/30 s, as the example runs them.
    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame(1 / 30f);
        }
    }

    protected static GameObject Find(string name)
    {
        return Resources.FindObjectsOfTypeAll<Transform>().Select(t => t.gameObject).First(o => o.name == name);
    }

    protected static void Click(string button)
    {
        Find(button).GetComponent<Button>().onClick.Invoke();
    }

    protected static void Post(string notification)
    {
        NotificationCenter.DefaultCenter.PostNotification(null, notification);
    }

    protected static void Trigger(string target, string other, bool enter = true)
    {
        Find(target).SendMessage(enter ? "OnTriggerEnter" : "OnTriggerExit", Find(other).GetComponent<Collider>());
    }

    protected string View()
    {
        return rule.followCamera.nowCamera.name;
    }

    public void Dispose()
    {
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        Assert.DoesNotContain("Exception", log.ToString());
    }
}
