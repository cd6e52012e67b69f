using System;
using System.IO;
using System.Linq;
using Assets.SimpleAndroidNotifications;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using Xunit;

// The game keeps static state, as Unity games do: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as a fresh start of the player would: the engine cleared, the game's static state
/// back to its first values, and a save folder of its own. Scenes are built by the example's builders.
/// </summary>
public abstract class GameTest : IDisposable
{
    static bool registered;
    protected readonly string SaveFolder = Path.Combine(Path.GetTempPath(), "boxgame-tests", Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Host.Reset();
        foreach (Type type in typeof(gameManager).Assembly.GetTypes().Where(t => t.TypeInitializer != null && !t.IsGenericTypeDefinition))
            type.TypeInitializer.Invoke(null, null);
        Social.Active = new Local();
        NotificationManager.CancelAll();
        Directory.CreateDirectory(SaveFolder);
        Application.persistentDataPath = SaveFolder;
        if (!registered) Scenes.Register();
        registered = true;
    }

    public void Dispose()
    {
        Host.Reset();
        Directory.Delete(SaveFolder, true);
    }

    /// <summary>Loads a scene and runs frames until it has settled.</summary>
    protected static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Program.Settle();
    }

    /// <summary>Types a command of the example program, as a person at its prompt would.</summary>
    protected static void Do(string command) => Assert.True(Program.Command(command.Split(' ', 2)), command);

    protected static string SceneName => SceneManager.GetActiveScene().name;

    protected static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

    protected static GameObject Named(string name) => GameObject.Find(name);

    /// <summary>Sets a private inspector field, as the editor does.</summary>
    protected static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
            .SetValue(target, value);
}
