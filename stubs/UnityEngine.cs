// A plain stand-in for the Unity engine: only the members that src/ calls, and what a host needs to drive them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector2 {
	public float x, y;
	Vector2(float x, float y) { this.x = x; this.y = y; }
	public static Vector2 zero, up = new Vector2(0, 1), down = new Vector2(0, -1), left = new Vector2(-1, 0), right = new Vector2(1, 0);
	public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
	public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
	public static implicit operator Vector3(Vector2 a) => new Vector3(a.x, a.y, 0);
	public override string ToString() => $"({x:F2}, {y:F2})";
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion { public static Quaternion identity; }

public enum KeyCode { E }

public static class Input {
	//Set by the host for each frame
	public static Dictionary<string, float> axes = new();
	static KeyCode[] held = {}, heldBefore = {};
	public static void Hold(params KeyCode[] keys) { heldBefore = held; held = keys; }
	/// <summary>
	/// An axis the host never set reads 0 in this stub, whereas Unity throws for an axis missing
	/// from its input settings.
	/// </summary>
	public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !heldBefore.Contains(key);
}

public static class Time { public static float deltaTime; }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public class Object {
	/// <summary>
	/// Returns an empty object at position and ignores original and rotation, whereas Unity copies
	/// original with its components.
	/// </summary>
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
	{
		var clone = new GameObject();
		clone.transform.position = position;
		GameObject.scene.Add(clone);
		return clone;
	}
}

public class GameObject : Object {
	public static List<GameObject> scene = new();
	internal List<Component> components = new();
	public Transform transform;

	public GameObject() { transform = AddComponent<Transform>(); }

	public T AddComponent<T>() where T : Component, new()
	{
		var component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	//Calls the method, private or not, on each component that has it
	public void SendMessage(string methodName)
	{
		foreach (var component in components)
			component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
	}
}

public class Component : Object {
	internal GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component { }

public class Transform : Component {
	public Vector3 position;
	public void Translate(Vector3 translation) { position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z); }
}

public class Animator : Component {
	Dictionary<string, bool> bools = new();
	public void SetBool(string name, bool value) { bools[name] = value; }
	public bool GetBool(string name) => bools.GetValueOrDefault(name);
}

public class Rigidbody2D : Component {
	/// <summary>
	/// Nothing in this stub moves the object by this velocity; the host does, whereas in Unity the
	/// physics step would.
	/// </summary>
	public Vector2 velocity;
	public float rotation;
}
