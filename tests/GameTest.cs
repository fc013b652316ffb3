using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is one world for the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the real scripts on the host's levels, driven by the host's own commands, with a
/// new GameManager, and catches what the stand-ins print.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter printed = new StringWriter();

	protected GameTest()
	{
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Player.Builder = Host.Build;
		Console.SetOut(printed);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected string Printed {
		get { return printed.ToString(); }
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Host.Do(command);
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	protected static void AssertAt(string name, float x, float y)
	{
		Vector3 at = Find(name).transform.position;
		Assert.Equal(x, at.x, 3);
		Assert.Equal(y, at.y, 3);
	}

	protected static float Alpha(string name)
	{
		return Find(name).GetComponent<tk2dSprite>().color.a;
	}

	protected static bool Draggable(string name)
	{
		return Find(name).GetComponent<Drag>() != null;
	}

	/// <summary>The GameManager flags whose names start so and are true.</summary>
	protected static string FlagsOn(params string[] prefixes)
	{
		string on = "";
		foreach (FieldInfo field in typeof(GameManager).GetFields())
			foreach (string prefix in prefixes)
				if (field.Name.StartsWith(prefix) && field.FieldType == typeof(bool) && (bool)field.GetValue(GameManager.Instance))
					on += field.Name + " ";
		return on;
	}
}
