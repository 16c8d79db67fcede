using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example's game on a clean engine and plays the host's commands; what the game
/// writes (sounds, logs, opened addresses) is kept in Said.
/// </summary>
public static class Play
{
    private static StringWriter s_Output;

    public static string Said { get { return s_Output.ToString(); } }

    public static void Start(Action i_BeforeStart = null)
    {
        Clean();
        i_BeforeStart?.Invoke();
        Host.Start();
    }

    /// <summary>
    /// A clean engine and a new console, without a scene.
    /// </summary>
    public static void Clean()
    {
        StandIn.Reset();
        s_Output = new StringWriter();
        Console.SetOut(s_Output);
    }

    public static void Do(params string[] i_Commands)
    {
        foreach (string t_Command in i_Commands)
        {
            Host.Run(t_Command);
        }
    }

    public static void DrawLine()
    {
        Do("press 200 600", "move 300 560", "release");
    }

    public static void Win()
    {
        DrawLine();
        Do("hit WinArea", "wait 1.5");
    }

    public static GameObject Find(string i_Name)
    {
        return Host.Find(i_Name);
    }

    public static T Get<T>(string i_Name)
    {
        return Host.Find(i_Name).GetComponent<T>();
    }

    public static bool Shown(string i_Name)
    {
        return Host.Find(i_Name) != null;
    }

    public static void Frames(int i_Count)
    {
        for (int i = 0; i < i_Count; i++)
        {
            StandIn.RunFrame();
        }
    }

    public static void Near(float i_Expected, float i_Actual)
    {
        Assert.InRange(i_Actual, i_Expected - 0.01f, i_Expected + 0.01f);
    }
}
