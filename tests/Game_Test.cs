using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh engine, fresh script statics and an empty save file, with the
/// start program's scenes registered.
/// </summary>
public abstract class Game_Test : IDisposable
{
	// The scripts' statics as the game starts, taken before the first test runs.
	static readonly (FieldInfo field, object value)[] Initial = Snapshot();

	static (FieldInfo, object)[] Snapshot()
	{
		var types = typeof(Controller).Assembly.GetTypes();
		foreach (var type in types) System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
		return types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly)
			.Select(f => (f, f.GetValue(null))).ToArray();
	}

	protected Game_Test()
	{
		Host.Reset();
		foreach (var (field, value) in Initial) field.SetValue(null, value);
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "game_tests_prefs.txt");
		File.Delete(PlayerPrefs.path);
		Scene_Builder.Register();
	}

	// A script's exception is logged and play goes on, as in Unity; no test may cause one.
	public void Dispose() => Assert.DoesNotContain(Host.Printed, line => line.StartsWith("Exception"));

	protected static void Run(params string[] lines)
	{
		foreach (var line in lines) Command_Line.Run(line);
	}

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static T Get<T>(string name) where T : class => Find(name).GetComponent<T>();

	protected static string Label(string name) => Get<Text>(name).text;

	/// <summary>Boots, stays on the menu 2.5 s, as a player would, and presses Play.</summary>
	protected static void Play()
	{
		Host.Start();
		Run("wait 4.5", "tap Canvas_MainMenu Play");
	}

	/// <summary>Plays the level until both enemies are shot down from beyond their range.</summary>
	protected static void Clear_Enemies()
	{
		Run("wait 4", "move -40 0", "tap Button_Aim Aim", "wait 21", "move 40 0", "wait 21", "tap Button_Aim Aim");
	}
}
