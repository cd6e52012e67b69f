using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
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
        ResetStatics();
        Social.Active = new Local();
        NotificationManager.CancelAll();
        Directory.CreateDirectory(SaveFolder);
        Application.persistentDataPath = SaveFolder;
        if (!registered) Scenes.Register();
        registered = true;
    }

    /// <summary>Puts the game's static fields back to their first values, as a fresh start of the player does.</summary>
    protected static void ResetStatics()
    {
        // Reflection runs a type initializer only once, and the compiler leaves out initializers to
        // default values (CurrentLanguage = None): each field is cleared, then the initializer's code called.
        foreach (Type type in typeof(gameManager).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition && !t.Name.StartsWith("<")))
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, null);
            if (type.TypeInitializer == null) continue;
            var call = new DynamicMethod("cctor", null, Type.EmptyTypes, typeof(GameTest).Module, true);
            ILGenerator il = call.GetILGenerator();
            il.Emit(OpCodes.Ldc_I8, (long)type.TypeInitializer.MethodHandle.GetFunctionPointer());
            il.Emit(OpCodes.Conv_I);
            il.EmitCalli(OpCodes.Calli, CallingConventions.Standard, typeof(void), Type.EmptyTypes, null);
            il.Emit(OpCodes.Ret);
            call.Invoke(null, null);
        }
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
}
