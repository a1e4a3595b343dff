// Plain stand-in of the Unity engine: Unity is not rebuilt here. It holds only what the game's scripts,
// the other stubs and the example call: the live objects of one level, frames that the host lets pass
// (Start, coroutines, Invoke), levels that the host builds, and no renderer, so screenshots are blank.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BigGustave;

namespace UnityEngine
{
	// The host's side: the live objects, and the frames at a fixed rate.
	public static class Engine
	{
		public const int FrameRate = 30;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
		internal static readonly List<(MonoBehaviour owner, string method, int frame)> invokes = new List<(MonoBehaviour, string, int)>();
		internal static int frame;

		public static void Pass(float seconds)
		{
			for (int n = (int)Math.Round(seconds * FrameRate); n > 0; n--) Frame();
		}

		public static void Frame()
		{
			frame++;
			foreach (GameObject obj in objects.Where(o => o.activeSelf).ToArray())
				foreach (MonoBehaviour behaviour in obj.components.OfType<MonoBehaviour>().Where(b => !b.started).ToArray())
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			var waiting = coroutines.ToArray();
			coroutines.Clear();
			foreach (var (owner, routine) in waiting)
				if (objects.Contains(owner.gameObject)) Step(owner, routine);
			var due = invokes.Where(i => i.frame <= frame).ToArray();
			invokes.RemoveAll(due.Contains);
			foreach (var (owner, method, _) in due)
				if (objects.Contains(owner.gameObject)) Call(owner, method);
		}

		// Runs a coroutine to its next yield; an exception is logged and ends that coroutine only.
		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			try
			{
				// Whatever is yielded waits one frame here. Unity resumes a WaitForEndOfFrame at
				// the end of the same frame.
				if (routine.MoveNext()) coroutines.Add((owner, routine));
			}
			catch (Exception e)
			{
				Debug.Log(e.GetType().Name + ": " + e.Message);
			}
		}

		// Calls a method without arguments, public or private, by its name, as SendMessage and Invoke do.
		internal static void Call(object target, string method)
		{
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(target, null);
		}
	}

	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			// Removal is immediate, and a component is ignored. Unity destroys after the frame's
			// update and can destroy a component alone.
			Engine.objects.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		public void SendMessage(string methodName)
		{
			// A message that no component answers passes silently here, while Unity logs an error
			// for it by default.
			foreach (Component component in components.ToArray()) Engine.Call(component, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		// As in Unity, a component of a destroyed object can no longer be switched.
		public bool enabled
		{
			get { return on; }
			set
			{
				if (!Engine.objects.Contains(gameObject)) throw new MissingReferenceException("The " + GetType().Name + " of " + gameObject.name + " has been destroyed");
				on = value;
			}
		}
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(this, routine);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add((this, methodName, Engine.frame + (int)Math.Round(time * Engine.FrameRate)));
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
		}
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
	}

	public class Sprite : Object { }

	public class Camera : Behaviour { }

	public class AudioClip : Object { }

	// The speaker is a device: it logs the clip that it plays.
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log("AudioSource plays " + clip.name);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		// The levels in build order, each with what builds its objects: the host names them.
		public static (string name, Action build)[] levels;
		static string dataPath;

		public static int loadedLevel { get; private set; }

		public static string persistentDataPath
		{
			get { return Directory.CreateDirectory(dataPath ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "KidsDressup")).FullName; }
			set { dataPath = value; }
		}

		public static void LoadLevel(string name)
		{
			LoadLevel(Array.FindIndex(levels, l => l.name == name));
		}

		public static void LoadLevel(int index)
		{
			foreach (MonoBehaviour behaviour in Engine.objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.started).ToArray())
				Engine.Call(behaviour, "OnDestroy");
			Engine.objects.Clear();
			loadedLevel = index;
			levels[index].build();
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Assignable here. Unity's are read-only and report the display.
		/// </summary>
		public static int width = 1024, height = 768;
	}

	public struct Rect
	{
		public Rect(float x, float y, float width, float height) { }
	}

	public enum TextureFormat { RGB24 }

	public class Texture2D : Object
	{
		readonly int width, height;

		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
		}

		// No renderer stands in: the pixels stay blank.
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true) { }

		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			return PngBuilder.Create(width, height, false).Save();
		}
	}

	public class WaitForEndOfFrame { }

	public class WWWForm
	{
		public void AddBinaryData(string fieldName, byte[] contents, string fileName) { }

		public void AddField(string fieldName, string value) { }
	}
}
