using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test runs the game as the player does, on empty saved data in a file of its own, and reads
/// back what the game and the stand-ins printed. The engine keeps static state, so tests run one at
/// a time.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter stdout = Console.Out, stderr = Console.Error;
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		Console.SetOut(output);
		Console.SetError(output);
	}

	protected string Log { get { return output.ToString(); } }
	protected static Menu menu { get { return Menu.mee; } }
	protected static ImageSpriteChange garage { get { return ImageSpriteChange.myScript; } }

	/// <summary>A launch of the game: a new process starts with the game's static fields cleared.</summary>
	protected static void Launch()
	{
		foreach (var type in typeof(Menu).Assembly.GetTypes())
			foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		Player.Launch();
	}

	/// <summary>A button press, or any typed command, followed by 5 seconds of game time.</summary>
	protected static void Press(Action button)
	{
		button();
		Engine.Run(5f);
	}

	protected static void Type(params string[] lines)
	{
		foreach (var line in lines)
			Press(() => Player.Execute(line));
	}

	/// <summary>From the menu through the garage's owned first car into the game scene.</summary>
	protected static void ToLevel()
	{
		Press(menu.MenuIn);
		Press(menu.Upgradein);
		Press(garage.UnlockCar);
		Assert.Equal("CityGame", Engine.SceneName);
	}

	protected static float Alpha(GameObject go)
	{
		return go.GetComponent<UnityEngine.UI.Image>().color.a;
	}

	public void Dispose()
	{
		Console.SetOut(stdout);
		Console.SetError(stderr);
		File.Delete(prefs);
		Assert.DoesNotContain("Exception", Log);
	}
}
