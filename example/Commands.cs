/*
 * Drives the engine from text, one command a line: the first word picks the action and the rest is
 * its argument. Run calls Execute until Execute returns false, input runs out or EngineHost
 * reports a quit. Execute prints either an error line or the screen from EngineHost.Show, then
 * flushes. Object actions resolve a name through Find: the first segment via EngineHost.Find, each
 * later one by a depth-first search under the previous match.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns typed commands into taps, clicks, keys and passing time, one command a line, and prints
/// the screen after each. NAME is a GameObject's name as show prints it, or PARENT/NAME.
/// </summary>
public static class Commands
{
    /// <summary>Reads commands until quit, the end of input or the game quitting.</summary>
    public static void Run(TextReader input, TextWriter output)
    {
        string line;
        // The quit flag is checked before reading, so no further line is consumed once the game
        // has asked to quit.
        while (!EngineHost.QuitRequested && (line = input.ReadLine()) != null)
        {
            if (!Execute(line, output))
            {
                break;
            }
        }
    }

    /// <summary>Runs one command; false when the run should end.</summary>
    public static bool Execute(string line, TextWriter output)
    {
        // At most two parts: everything after the first word stays one argument, spaces included,
        // and is trimmed below.
        string[] parts = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0)
        {
            return true;
        }
        string arg = parts.Length > 1 ? parts[1].Trim() : string.Empty;
        string error = null;
        switch (parts[0])
        {
            case "show":
                break;
            case "quit":
                return false;
            case "wait":
                float seconds;
                // Invariant culture makes "wait 0.5" parse the same under any machine locale;
                // "wait" alone leaves the argument empty and fails.
                if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                {
                    error = "wait needs a number of seconds";
                    break;
                }
                EngineHost.Run(seconds);
                break;
            case "back":
                EngineHost.PressKey(KeyCode.Escape);
                EngineHost.Frame();
                break;
            case "click":
            case "tap":
            case "toggle":
                error = Act(parts[0], arg);
                break;
            default:
                error = "unknown command: " + parts[0];
                break;
        }
        if (error != null)
        {
            output.WriteLine("error: " + error);
        }
        else
        {
            output.Write(EngineHost.Show());
        }
        output.Flush();
        // If the command made the game request a quit, Run stops after this output.
        return !EngineHost.QuitRequested;
    }

    private static string Act(string verb, string name)
    {
        GameObject target = Find(name);
        // An object that exists but is hidden in the hierarchy is reported as missing, so only
        // shown objects can be acted on.
        if (target == null || !target.activeInHierarchy)
        {
            return "nothing shown is named " + name;
        }
        if (verb == "click")
        {
            Button button = target.GetComponent<Button>();
            if (button == null)
            {
                return name + " is not a button";
            }
            button.onClick.Invoke();
            EngineHost.Frame();
        }
        else if (verb == "toggle")
        {
            Toggle toggle = target.GetComponent<Toggle>();
            if (toggle == null)
            {
                return name + " is not a toggle";
            }
            // Flipping isOn raises the toggle's value-changed listeners, as a user click would.
            toggle.isOn = !toggle.isOn;
            EngineHost.Frame();
        }
        else
        {
            // A touch that begins and ends on the object's centre.
            EngineHost.Tap(target.transform.position);
            // Click and toggle call the component directly, but a tap goes through the engine's
            // input, and three frames run before the screen is printed.
            EngineHost.Frame();
            EngineHost.Frame();
            EngineHost.Frame();
        }
        return null;
    }

    /// <summary>Finds an object by name, or by PARENT/NAME, shown objects first.</summary>
    public static GameObject Find(string path)
    {
        // "Store1/PlayBtn" finds Store1, then the first PlayBtn anywhere beneath it; a missing
        // segment stops the loop and returns null.
        string[] names = path.Split('/');
        GameObject found = EngineHost.Find(names[0]);
        for (int i = 1; i < names.Length && found != null; i++)
        {
            found = Child(found.transform, names[i]);
        }
        return found;
    }

    private static GameObject Child(Transform parent, string name)
    {
        // Depth-first in child order: a child is checked before its own descendants, and the first
        // match wins, active or not.
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            if (child.name == name)
            {
                return child.gameObject;
            }
            GameObject deeper = Child(child, name);
            if (deeper != null)
            {
                return deeper;
            }
        }
        return null;
    }
}
