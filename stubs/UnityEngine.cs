// Stands in for the Unity engine: only what SmoothFollow calls.
global using Vector3 = System.Numerics.Vector3;
global using Vector2 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
global using Mathf = System.Math;

namespace UnityEngine;

public static class UnityExtensions
{
	const float Degree = System.MathF.PI / 180;

	extension(Vector3 v)
	{
		public float x => v.X;
		public float y => v.Y;
		public static Vector3 forward => Vector3.UnitZ;
	}

	extension(Quaternion)
	{
		// Degrees, in Unity's order: z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) =>
			Quaternion.CreateFromYawPitchRoll(y * Degree, x * Degree, z * Degree);
		public static Vector3 operator *(Quaternion rotation, Vector3 point) => Vector3.Transform(point, rotation);
	}
}

public class Transform { public Vector3 position; public Quaternion rotation; }
public class MonoBehaviour { public Transform transform = new Transform(); }

public enum RuntimePlatform { OSXEditor, IPhonePlayer }
public enum TouchPhase { Began, Moved }

public struct Touch { public Vector2 position; public TouchPhase phase; }
public static class Application { public static RuntimePlatform platform; }
public static class Screen { public static int height; }
public static class Time { public static float deltaTime; }

// One pointer and button that the host sets each frame; on a device it is the touch.
public static class Input
{
	public static Vector3 mousePosition;
	public static bool buttonDown, button;
	public static int touchCount => button ? 1 : 0;

	public static bool GetMouseButtonDown(int index) => buttonDown;
	public static bool GetMouseButton(int index) => button;

	public static Touch GetTouch(int index) => new Touch { position = mousePosition, phase = buttonDown ? TouchPhase.Began : TouchPhase.Moved };
}
