using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Starts the menu as the engine would, then reads one command a line until the input ends or the
/// app quits, and prints what changed on the screen after each.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Host host = new Host(args.Length > 0 ? int.Parse(args[0]) : 1280);
        Dictionary<string, string> before = host.Snapshot();
        host.Begin();
        PrintChanges(before, host.Snapshot());
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            before = host.Snapshot();
            try
            {
                host.Command(line);
            }
            catch (Exception exception)
            {
                // The engine logs a script's exception and goes on with the next frame.
                Console.WriteLine("error: " + exception.GetType().Name + ": " + exception.Message);
            }
            PrintChanges(before, host.Snapshot());
        }
    }

    static void PrintChanges(Dictionary<string, string> before, Dictionary<string, string> after)
    {
        foreach (KeyValuePair<string, string> shown in after)
        {
            string old;
            if (!before.TryGetValue(shown.Key, out old) || old != shown.Value)
            {
                Console.WriteLine("  " + shown.Key + ": " + shown.Value);
            }
        }
    }
}
