// A plain stand-in for the Unity engine: just what src/ calls, and what the host in example/ drives it by.
using System.Collections;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
	}
	public struct Vector3 {}
	public record struct Rect(float x, float y, float width, float height);
	public class Transform {
		public Vector3 position;
	}
	public class GameObject : Object {
		public Transform transform = new();
		public bool activeSelf = true;
		public void SetActive(bool value) => activeSelf = value;
		public T AddComponent<T>() where T : Component, new() => new T { gameObject = this };
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}
	public class Behaviour : Component {
		public bool enabled = true;
	}
	public class GUIText : Behaviour {}
	public class GUITexture : Behaviour {}
	public record WaitForSeconds(float seconds);
	public class MonoBehaviour : Behaviour {
		public static List<(float time, Action action)> waiting = new();
		/// <summary>
		/// Only non-public instance methods are found here, and a missing one is silently skipped,
		/// unlike Unity, which also calls public methods and by default logs an error when nothing
		/// receives the message.
		/// </summary>
		public void SendMessage(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
		public void Invoke(string methodName, float time) => waiting.Add((Time.time + time, () => SendMessage(methodName)));
		public void StartCoroutine(IEnumerator routine) {
			// Any yielded value other than WaitForSeconds throws an InvalidCastException here,
			// including null, which Unity accepts.
			if (routine.MoveNext())
				waiting.Add((Time.time + ((WaitForSeconds)routine.Current).seconds, () => StartCoroutine(routine)));
		}
	}
	public static class Time {
		public static float time, timeScale = 1f;
	}
	public static class Input {
		public static string pressed;
		public static bool GetButtonDown(string buttonName) => pressed == buttonName;
	}
	public static class PlayerPrefs {
		static Dictionary<string, int> keys = File.Exists("PlayerPrefs.txt") ? File.ReadLines("PlayerPrefs.txt").Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1])) : new();
		public static int GetInt(string key) => keys.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => keys[key] = value;
		public static void Save() => File.WriteAllLines("PlayerPrefs.txt", keys.Select(pair => pair.Key + "=" + pair.Value));
	}
	public static class Application {
		public static int loadedLevel;
		public static Action<int> loader;
		public static void LoadLevel(int index) => loader(loadedLevel = index);
	}
	public class AudioClip : Object {}
	public static class AudioSource {
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("sound " + clip.name);
	}
	public static class AudioListener {
		public static bool pause;
	}
	public class Texture2D {}
	public class GUISkin {}
	public static class Screen {
		public static int width = 800;
	}
	public static class GUI {
		public static GUISkin skin;
		public static float clickX = -1, clickY = -1;
		public static bool Button(Rect position, Texture2D image) => clickX >= position.x && clickX < position.x + position.width && clickY >= position.y && clickY < position.y + position.height;
	}
	public class AndroidJavaObject(string className) {
		public void Call(string methodName, params object[] args) => Console.WriteLine($"{className}.{methodName}({string.Join(", ", args)})");
		public T Call<T>(string methodName, params object[] args) {
			Call(methodName, args);
			return (T)(object)this;
		}
		public T GetStatic<T>(string fieldName) => (T)(typeof(T) == typeof(string) ? (object)fieldName : new AndroidJavaObject(fieldName));
		public override string ToString() => className;
	}
	public class AndroidJavaClass(string className) : AndroidJavaObject(className) {}
}
