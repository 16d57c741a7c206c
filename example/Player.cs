// The start: plays the Unity engine's part. It opens the scenes, creates their scripts and runs their
// frames from typed input, one line a frame: "tap X Y", "back" or an empty line.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Player
{
	// One optional argument WIDTHxHEIGHT sets the screen size.
	public static void Main(string[] args)
	{
		if (args.Length > 0)
		{
			string[] size = args[0].Split('x');
			Screen.width = int.Parse(size[0]);
			Screen.height = int.Parse(size[1]);
		}
		Run(Console.In);
	}
	public static void Run(TextReader input)
	{
		Application.quit = false;
		MonoBehaviour script = Open("MainMenu");
		string line;
		while (script != null && (line = input.ReadLine()) != null)
		{
			string[] words = line.Split(' ');
			Input.backDown = words[0] == "back";
			Call(script, "Update");
			if (words[0] == "tap")
			{
				GUI.tapped = true;
				GUI.tapX = float.Parse(words[1]);
				GUI.tapY = float.Parse(words[2]);
				Pass(script, false);
			}
			if (Application.scene != null)
			{
				script = Open(Application.scene);
			}
			else if (Application.quit)
			{
				return;
			}
			else
			{
				Pass(script, true);
			}
		}
	}
	// Returns the scene's script, or null for a stage scene, which is not in this project.
	static MonoBehaviour Open(string scene)
	{
		Console.WriteLine("scene " + scene);
		Application.scene = null;
		MonoBehaviour script = scene == "MainMenu" ? new Menu_GUI() : scene == "Levels" ? new LevelSelect() : null;
		if (script == null)
		{
			Console.WriteLine("not in this project");
			return null;
		}
		// The inspector's art is not here: each is a blank placeholder named after its field.
		foreach (FieldInfo field in script.GetType().GetFields())
		{
			if (field.FieldType == typeof(Texture) || field.FieldType == typeof(AudioClip) || field.FieldType == typeof(GUIStyle))
			{
				object art = Activator.CreateInstance(field.FieldType);
				field.FieldType.GetField("name").SetValue(art, field.Name);
				field.SetValue(script, art);
			}
		}
		Call(script, "Awake");
		Call(script, "Start");
		Pass(script, true);
		return script;
	}
	static void Pass(MonoBehaviour script, bool repaint)
	{
		GUI.repaint = repaint;
		Call(script, "OnGUI");
	}
	// Calls a message where the script has it, found by name as Unity does.
	static void Call(MonoBehaviour script, string message)
	{
		MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method != null)
		{
			method.Invoke(script, null);
		}
	}
}
