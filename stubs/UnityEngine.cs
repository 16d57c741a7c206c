// Stand-in for the Unity engine, which can't be had here: only the members that src/ calls. What the
// engine would show or do is written as one line on standard output; the start (example/Player.cs)
// plays the rest of the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Texture
	{
		public string name;
	}
	public class AudioClip
	{
		public string name;
	}
	public class GUIStyle
	{
		public string name;
	}
	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}
	public class AudioSource
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound " + clip.name);
		}
	}
	public class MonoBehaviour
	{
		public AudioSource audio = new AudioSource();
		// Runs the routine through; its waits are not timed.
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
			}
		}
	}
	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero;
	}
	public struct Quaternion
	{
		public static Quaternion identity;
	}
	// Keeps position and scale only: the scripts pass no rotation.
	public struct Matrix4x4
	{
		internal Vector3 position, scale;
		public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale)
		{
			return new Matrix4x4 { position = position, scale = scale };
		}
	}
	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
	public static class Screen
	{
		public static int width = 1024, height = 768;
	}
	// OnGUI runs in passes: a repaint pass writes what is drawn; an input pass carries one tap, which the
	// first button holding it uses up.
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3 { x = 1, y = 1, z = 1 });
		internal static bool repaint, tapped;
		internal static float tapX, tapY;
		public static void DrawTexture(Rect position, Texture image)
		{
			Show("draw", image.name, position);
		}
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect rect = Show("button", style.name, position);
			if (!repaint && tapped && tapX >= rect.x && tapX < rect.x + rect.width && tapY >= rect.y && tapY < rect.y + rect.height)
			{
				tapped = false;
				return true;
			}
			return false;
		}
		// Maps the rect through the matrix into screen pixels, and writes it in a repaint pass.
		static Rect Show(string kind, string name, Rect position)
		{
			Rect rect = new Rect(matrix.position.x + position.x * matrix.scale.x, matrix.position.y + position.y * matrix.scale.y, position.width * matrix.scale.x, position.height * matrix.scale.y);
			if (repaint)
			{
				Console.WriteLine(FormattableString.Invariant($"{kind} {name} {rect.x},{rect.y} {rect.width}x{rect.height}"));
			}
			return rect;
		}
	}
	// Ints kept in prefs.txt, one key=value a line, read on each get and written on each set.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> Read()
		{
			return File.Exists("prefs.txt") ? File.ReadAllLines("prefs.txt").Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1])) : new Dictionary<string, int>();
		}
		public static int GetInt(string key)
		{
			int value;
			Read().TryGetValue(key, out value);
			return value;
		}
		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines("prefs.txt", prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}
	public enum AndroidActivityIndicatorStyle
	{
		Large
	}
	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
			Handheld.style = style;
		}
		public static void StartActivityIndicator()
		{
			Console.WriteLine("spinner " + style);
		}
	}
	public static class Application
	{
		internal static string scene;
		internal static bool quit;
		// The scene is opened at the end of the frame.
		public static void LoadLevel(string name)
		{
			Console.WriteLine("load " + name);
			scene = name;
		}
		public static void OpenURL(string url)
		{
			Console.WriteLine("url " + url);
		}
		// The program ends after the frame.
		public static void Quit()
		{
			Console.WriteLine("quit");
			quit = true;
		}
	}
	public enum KeyCode
	{
		Escape
	}
	public static class Input
	{
		internal static bool backDown;
		// The device's back key arrives as Escape.
		public static bool GetKeyDown(KeyCode key)
		{
			return key == KeyCode.Escape && backDown;
		}
	}
}
