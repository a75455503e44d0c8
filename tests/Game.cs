using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a scene through the start's own Program and Scenes as a new launch of the game would
/// (fresh statics, saved data kept in a file of its own), and drives it with the start's commands.
/// </summary>
public abstract class Game
{
    static Game()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".txt"));
    }

    protected Game()
    {
        PlayerPrefs.DeleteAll();
    }

    /// <summary>A new launch: the game's statics as a new process has them, then the scene.</summary>
    protected static void Launch(string scene)
    {
        foreach (FieldInfo field in typeof(PlayerController).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
        {
            if (!field.IsLiteral && !field.IsInitOnly && !field.FieldType.IsArray)
            {
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
        }
        PlayerPrefs.Reload();
        Program.Output = TextWriter.Null;
        Program.Start(scene);
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Program.Command(command);
        }
    }

    /// <summary>A live object, shown or hidden.</summary>
    protected static GameObject Named(string name) => Engine.AllObjects.First(o => o.name == name);

    protected static bool Shown(string name) => GameObject.Find(name) != null;

    protected static T Get<T>() where T : Component => Engine.AllObjects.Select(o => o.GetComponent<T>()).First(c => c != null);

    protected static bool Interactable(string name) => GameObject.Find(name).GetComponent<Button>().interactable;

    protected static string TextOf(string name) => GameObject.Find(name).GetComponent<Text>().text;
}
