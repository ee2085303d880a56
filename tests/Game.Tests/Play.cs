using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as the example does: a fresh device folder, the host's boot, then typed commands.
/// </summary>
public static class Play
{
    public static OneburgerGameManager Game
    {
        get { return OneburgerGameManager.oneburgerGame; }
    }

    /// <summary>Boots a new run on an empty device (or on folder, to keep the prefs of an earlier run).</summary>
    public static string Start(string folder = null, string lang = "en_US.UTF-8", string device = null)
    {
        folder = folder ?? Directory.CreateTempSubdirectory("game").FullName;
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", folder);
        Environment.SetEnvironmentVariable("LANG", lang);
        // The device goes with its folder, so a restart on the same folder is the same device.
        Environment.SetEnvironmentVariable("DEVICE_ID", device ?? Path.GetFileName(folder));
        Host.Boot();
        return folder;
    }

    /// <summary>Runs commands, one a line, and returns what the example prints for the last one.</summary>
    public static string Do(params string[] commands)
    {
        StringWriter output = new StringWriter();
        foreach (string command in commands)
        {
            output.GetStringBuilder().Clear();
            Commands.Execute(command, output);
            // An exception in the game's Start, Update or Invoke is a fault, as it would be on a device.
            Assert.Empty(EngineHost.Exceptions);
        }
        return output.ToString();
    }

    /// <summary>Whether an audio source is playing the clip named after its field.</summary>
    public static bool Playing(string clip)
    {
        foreach (AudioSource source in UnityEngine.Object.FindObjectsOfType<AudioSource>())
        {
            if (source.isPlaying && source.clip != null && source.clip.name == clip)
            {
                return true;
            }
        }
        return false;
    }

    public static bool Shown(string name)
    {
        GameObject found = Commands.Find(name);
        return found != null && found.activeInHierarchy;
    }
}
