using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the menu from empty prefs in the example's layout, and keeps what the stand-ins print.
/// </summary>
public abstract class MenuTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();
    protected Host host;

    protected MenuTest()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        AudioListener.pause = false;
        Application.quitRequested = false;
        Console.SetOut(output);
        host = Start(1280);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    protected UIController menu { get { return host.menu; } }

    protected static Host Start(int width)
    {
        Host started = new Host(width);
        started.Begin();
        return started;
    }

    protected void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            host.Command(command);
        }
    }

    /// <summary>
    /// How many printed lines start with the text.
    /// </summary>
    protected int Printed(string start)
    {
        return output.ToString().Split('\n').Count(line => line.StartsWith(start));
    }
}
