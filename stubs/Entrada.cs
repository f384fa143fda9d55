// Stand-in of Unity's UnityEngine: keys, touches, time and the screen; the example sets the input through Motor.
namespace UnityEngine
{
	public enum KeyCode { UpArrow, LeftArrow, RightArrow, Z, X, P, Escape }

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) => Motor.Teclas.Contains(key);
		public static bool GetKeyDown(KeyCode key) => Motor.Pulsadas.Contains(key);
		public static int touchCount => Motor.Toques.Count;
		public static Touch GetTouch(int index) => new Touch { position = Motor.Toques[index] };
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
	}
}
