// The console player: does Unity's part at run time for the game's scripts, on the stand-in engine
// in stubs/. It builds each scene's objects, runs the frames, and presses the buttons typed on
// standard input, one command a line:
//   Type.Method          calls that public method on the live component of that type
//   Type.field=value     sets a public field, static or on the newest component of that type
//   PlayerPrefs.KEY=value  stores a saved value
//   show Type            activates the inactive object that holds that component
//   Escape               holds the Escape key for one frame
// After each line it runs 5 seconds of game time and prints a status line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	public const string FirstScene = "Start";
	const float SecondsPerLine = 5f;
	static readonly List<Component> made = new List<Component>();
	static readonly List<Component> live = new List<Component>();

	public static void Main()
	{
		Launch();
		string line;
		while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0)
				continue;
			Execute(line);
			Engine.Run(SecondsPerLine);
			if (!Engine.HasQuit)
				Console.WriteLine(Status());
		}
	}

	/// <summary>Registers the scenes, builds the first one and runs until the menu is up.</summary>
	public static void Launch()
	{
		Scene(FirstScene, () => Make<startapp>());
		Scene("Loading", () => Make<Loading>());
		Scene("Menu", () =>
		{
			// The pages that Menu.Start leaves as they are start hidden in the scene.
			var menu = Make<Menu>(typeof(AudioSource));
			foreach (var page in new[] { menu.Exitpage, menu.BlackCanvasBG, menu.Rateme1, menu.Rateme2, menu.Rateme3 })
				page.enabled = false;
			var cars = Make<ImageSpriteChange>().AllCars;
			for (int i = 1; i < cars.Length; i++)
				cars[i].SetActive(false);
			Make<TimmerHandler>();
			Make<PlayGSHandler>();
			Make<OBMENOInApps>();
			Make<PlusButtonsAPIExample>();
		});
		Scene("CityGame", () =>
		{
			Make<Parking>();
			Make<Citylevels>(typeof(AudioSource));
			Make<Levelcomplete>().gameObject.SetActive(false);
		});
		Engine.Boot(FirstScene);
		Engine.Run(SecondsPerLine);
		Console.WriteLine(Status());
	}

	static void Scene(string name, Action build)
	{
		Engine.RegisterScene(name, () =>
		{
			live.Clear();
			build();
		});
	}

	static T Make<T>(params Type[] with) where T : Component
	{
		var go = new GameObject(typeof(T).Name);
		foreach (var type in with)
			go.AddComponent(type);
		var component = go.AddComponent<T>();
		foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			var type = field.FieldType;
			if (type.IsArray)
			{
				var array = Array.CreateInstance(type.GetElementType(), field.Name == "allSkus" ? 9 : 10);
				for (int i = 0; i < array.Length; i++)
					array.SetValue(Placeholder(type.GetElementType(), field.Name + i, i), i);
				field.SetValue(component, array);
			}
			else if (!type.IsValueType)
				field.SetValue(component, Placeholder(type, field.Name, 0));
		}
		made.Add(component);
		live.Add(component);
		return component;
	}

	/// <summary>
	/// What the scene would hold for a field: an object with an Image and an AlphaScript for a
	/// GameObject, an object with the component for a component, blank sprites and clips, ids named
	/// after their field, and car prices rising from a free first car.
	/// </summary>
	static object Placeholder(Type type, string name, int index)
	{
		if (type == typeof(GameObject))
		{
			var go = new GameObject(name);
			go.AddComponent<Image>();
			go.AddComponent<AlphaScript>();
			return go;
		}
		if (typeof(Component).IsAssignableFrom(type))
			return new GameObject(name).AddComponent(type);
		if (type == typeof(Sprite))
			return new Sprite { name = name };
		if (type == typeof(AudioClip))
			return new AudioClip { name = name };
		if (type == typeof(string))
			return name;
		if (type == typeof(int))
			return index * 5000;
		return null;
	}

	/// <summary>The live component of type T in the current scene, as a button press finds it.</summary>
	public static T Find<T>() where T : Component
	{
		return live.FindLast(c => c is T) as T;
	}

	public static void Execute(string line)
	{
		if (line == "Escape")
		{
			Engine.HoldKey(KeyCode.Escape);
			return;
		}
		if (line.StartsWith("show "))
		{
			var holder = Live(line.Substring(5).Trim());
			if (holder != null)
				holder.gameObject.SetActive(true);
			return;
		}
		int dot = line.IndexOf('.');
		int eq = line.IndexOf('=');
		if (dot <= 0 || (eq >= 0 && eq < dot))
		{
			Console.WriteLine("Unknown command: " + line);
			return;
		}
		string typeName = line.Substring(0, dot);
		if (eq < 0)
		{
			Press(typeName, line.Substring(dot + 1));
			return;
		}
		string member = line.Substring(dot + 1, eq - dot - 1), value = line.Substring(eq + 1);
		if (typeName == "PlayerPrefs")
		{
			PlayerPrefs.SetString(member, value);
			return;
		}
		Set(typeName, member, value);
	}

	static Type GameType(string name)
	{
		var type = typeof(Menu).Assembly.GetType(name) ?? typeof(PlusButtonsAPIExample).Assembly.GetType(name);
		if (type == null)
			Console.WriteLine("No type " + name);
		return type;
	}

	static Component Live(string typeName)
	{
		if (GameType(typeName) == null)
			return null;
		var found = live.FindLast(c => c.GetType().Name == typeName);
		if (found == null)
			Console.WriteLine("No " + typeName + " in scene " + Engine.SceneName);
		return found;
	}

	static void Press(string typeName, string methodName)
	{
		var target = Live(typeName);
		if (target == null)
			return;
		var method = target.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
		if (method == null)
		{
			Console.WriteLine("No button " + typeName + "." + methodName);
			return;
		}
		try { method.Invoke(target, null); }
		catch (TargetInvocationException e) { Console.Error.WriteLine("Exception in " + typeName + "." + methodName + ": " + e.InnerException); }
	}

	static void Set(string typeName, string fieldName, string value)
	{
		var type = GameType(typeName);
		if (type == null)
			return;
		var field = type.GetField(fieldName, BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
		object target = null;
		if (field == null)
			Console.WriteLine("No field " + typeName + "." + fieldName);
		else if (!field.IsStatic && (target = made.FindLast(c => c.GetType() == type)) == null)
			Console.WriteLine("No " + typeName + " made yet");
		else
		{
			try { field.SetValue(target, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture)); }
			catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
			{
				Console.WriteLine("Can't set " + typeName + "." + fieldName + " to " + value);
			}
		}
	}

	/// <summary>The scene, the coin label and the page flags of Menu that are true.</summary>
	public static string Status()
	{
		var status = "[" + Engine.SceneName + "]";
		var menu = Find<Menu>();
		if (menu != null)
		{
			status += " coins " + menu.Totalscore.text;
			foreach (var field in typeof(Menu).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				if (field.FieldType == typeof(bool) && (bool)field.GetValue(menu))
					status += " " + field.Name;
		}
		return status;
	}
}
