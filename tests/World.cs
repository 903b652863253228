using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A fresh start for each test: an empty world, the scripts' statics as at load, a new save folder.
public abstract class World
{
	protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	protected World()
	{
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", dataPath);
		Engine.output = line => {};
		Restart();
	}

	// The program ended and started again on the same save.
	protected void Restart()
	{
		Engine.Reset();
		foreach (Type t in typeof(EnterYourName).Assembly.GetTypes()) {
			if (t.Namespace != null || t.ContainsGenericParameters || t.TypeInitializer == null && t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Length == 0) continue;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			}
			if (t.TypeInitializer == null) continue;
			// The static initializer once more, as at the program's start.
			DynamicMethod again = new DynamicMethod("again", null, Type.EmptyTypes, t.Module, true);
			ILGenerator il = again.GetILGenerator();
			il.Emit(OpCodes.Call, t.TypeInitializer);
			il.Emit(OpCodes.Ret);
			again.Invoke(null, null);
		}
		Scenes.Begin();
	}

	protected static void Do(params string[] commands)
	{
		foreach (string c in commands) Program.Command(c);
	}

	// Types TEXT as a player does: each backspace in it is a key press of its own.
	protected static void Typing(string text)
	{
		string[] parts = text.Split('\b');
		Do("type " + parts[0]);
		for (int i = 1; i < parts.Length; i++) Do("key Backspace", "type " + parts[i]);
	}

	// Whether the current player's game has been written to the save.
	protected bool GameSaved() { return File.Exists(Path.Combine(dataPath, EnterYourName.currentName + ".xml")); }

	protected static string Text(string path) { return Engine.Find(path).transform.GetComponent<TextMesh>().text; }

	protected static Vector3 At(string path) { return Engine.Find(path).transform.position; }
}
