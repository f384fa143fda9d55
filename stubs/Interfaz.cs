// Stand-in of Unity's UnityEngine: the immediate GUI (recorded, not drawn), renderers and the camera.
using System.Globalization;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	public class Texture : Object { }

	public enum ScaleMode { StretchToFill }

	// Each call of the frame's OnGUI pass is recorded as "KIND X Y W H STYLE "TEXT"";
	// a Button or Toggle is pressed when the frame's click lies in its rect.
	public static class GUI
	{
		static bool Pulsado(Rect r) => Motor.Clic is Vector2 c && r.Contains(c);

		static void Anotar(string tipo, Rect r, string estilo, string texto, string extra = "")
		{
			string N(float f) => f.ToString("0.###", CultureInfo.InvariantCulture);
			Motor.Dibujos.Add($"{tipo} {N(r.x)} {N(r.y)} {N(r.width)} {N(r.height)} {estilo} \"{texto}\"{extra}");
		}

		public static void Box(Rect position, string text, GUIStyle style) => Anotar("Box", position, style.name, text);

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Anotar("Button", position, style.name, text);
			return Pulsado(position);
		}

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
		{
			if (Pulsado(position)) value = !value;
			Anotar("Toggle", position, style.name, text, value ? " true" : " false");
			return value;
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) =>
			Anotar("DrawTexture", position, image.name, "");
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material { get; private set; } = new Material();
		internal override Component Clonar()
		{
			var copia = (Renderer)base.Clonar();
			copia.material = new Material { color = material.color };
			return copia;
		}
	}

	public class Camera : Component
	{
		public float orthographicSize = 5;
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
	}
}
