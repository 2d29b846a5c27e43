// Stand-in for the Unity engine, which can't be had here: only what src/ and Program.cs call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static System.Reflection.BindingFlags;
using static UnityEngine.GameObject;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
	public static Vector3 down => new(0, -1, 0);
	public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
}

public struct Quaternion { }

public record struct Rect(float x, float y, float width, float height);

public class Transform
{
	public Vector3 position;
	public Quaternion rotation;
	public void Translate(Vector3 v) => position = new(position.x + v.x, position.y + v.y, position.z + v.z);
	/// <summary>
	/// The body is empty in this stub; Unity turns the transform by these Euler angles.
	/// </summary>
	public void Rotate(Vector3 eulers) { }
}

public class Object
{
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
	{
		var copy = new GameObject { tag = original.tag, transform = { position = position, rotation = rotation } };
		// Unity's Instantiate copies field values and children; this stub only adds new components
		// of the same types, so no field values carry over.
		original.components.ForEach(component => copy.AddComponent(component.GetType()));
		return copy;
	}

	/// <summary>
	/// Unity destroys the object after the current update, and it then compares equal to null; this
	/// stub only drops it from the scene list at once and leaves it usable.
	/// </summary>
	public static void Destroy(GameObject obj) => scene.Remove(obj);
}

public class GameObject : Object
{
	public static List<GameObject> scene = new();
	public string tag;
	public Transform transform = new();
	internal List<Component> components = new();
	internal bool started;

	public GameObject() => scene.Add(this);

	public static GameObject FindWithTag(string tag) => scene.Find(obj => obj.tag == tag);

	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

	public Component AddComponent(Type type)
	{
		var component = (Component)Activator.CreateInstance(type);
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	public void SendMessage(string methodName, params object[] value)
	{
		foreach (var component in components.ToArray())
			component.GetType().GetMethod(methodName, Instance | Public | NonPublic)?.Invoke(component, value);
	}
}

public class Component : Object
{
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
}

public class Collider : Component { }

public class MonoBehaviour : Component
{
	List<IEnumerator> routines = new();

	public void StartCoroutine(IEnumerator routine)
	{
		if (routine.MoveNext())
			routines.Add(routine);
	}

	public static void Frame(float deltaTime)
	{
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		foreach (var obj in scene.ToArray())
		{
			if (!obj.started)
				obj.SendMessage("Start");
			obj.started = true;
			obj.SendMessage("Update");
		}
		// Unity sends OnTriggerEnter once, when colliders begin to overlap; this stub sends it on
		// every frame to any object within 2 on x and 4 on z of another object's Collider,
		// whatever the colliders' sizes.
		foreach (var (obj, collider) in (from a in scene from b in scene from collider in b.components.OfType<Collider>()
			let p = a.transform.position let q = b.transform.position
			where a != b && Math.Abs(p.x - q.x) < 2 && Math.Abs(p.z - q.z) < 4
			select (a, collider)).ToList())
			obj.SendMessage("OnTriggerEnter", collider);
		foreach (var behaviour in scene.ToArray().SelectMany(obj => obj.components.OfType<MonoBehaviour>()))
			foreach (var routine in behaviour.routines.ToArray())
				if (((routine.Current as WaitForSeconds)?.until ?? 0) <= Time.time && !routine.MoveNext())
					behaviour.routines.Remove(routine);
		foreach (var obj in scene.ToArray())
			obj.SendMessage("OnGUI");
		Input.tap = null;
	}
}

public class WaitForSeconds(float seconds) { internal float until = Time.time + seconds; }

public static class Time { public static float deltaTime, time; }

public enum KeyCode { Escape }

public static class Input
{
	public static KeyCode? held;
	public static Vector3? tap;
	public static bool GetKey(KeyCode key) => held == key;
}

public class GUIStyle { }

public static class GUI
{
	public static void Label(Rect position, string text, GUIStyle style) => Console.WriteLine(text);

	public static bool Button(Rect position, string text, GUIStyle style)
	{
		Console.WriteLine(position);
		return Input.tap is Vector3 tap && tap.x >= position.x && tap.x < position.x + position.width && tap.y >= position.y && tap.y < position.y + position.height;
	}
}

public static class Screen { public static int width = 800, height = 480; }

public static class Application
{
	public static string loadedLevelName;

	public static void LoadLevel(string name)
	{
		scene.Clear();
		loadedLevelName = name;
		Console.WriteLine("Loaded level " + name);
	}
}

public static class Random
{
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class PlayerPrefs
{
	public static int GetInt(string key) => File.Exists("PlayerPrefs.txt") && File.ReadLines("PlayerPrefs.txt").FirstOrDefault(line => line.StartsWith(key + "=")) is string line ? int.Parse(line[(key.Length + 1)..]) : 0;
}
