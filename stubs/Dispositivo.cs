// Stand-in of Unity's UnityEngine: the application, saved preferences, sound, vibration and the log.
// What a phone would do is printed as one line on Motor.Salida.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		// The scene changes at the end of the frame.
		public static void LoadLevel(string name) => Motor.nivelPendiente = name;
		public static void OpenURL(string url) => Motor.Salida.WriteLine("url " + url);
		public static void Quit() => Motor.Salida.WriteLine("quit");
	}

	public static class Debug
	{
		public static void Log(object message) => Motor.Salida.WriteLine("log " + message);
	}

	public static class Handheld
	{
		public static void Vibrate() => Motor.Salida.WriteLine("vibrate");
	}

	public class AudioSource : Component
	{
		public bool mute;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	// Kept in memory; Save writes them to a plain text file, one "KEY<tab>TYPE<tab>VALUE" a line, read again at the next start.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> valores = new Dictionary<string, object>();
		static string ruta;

		public static int GetInt(string key, int defaultValue = 0) => valores.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0) => valores.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
		public static string GetString(string key, string defaultValue = "") => valores.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => valores[key] = value;
		public static void SetFloat(string key, float value) => valores[key] = value;
		public static void SetString(string key, string value) => valores[key] = value;

		public static void Save() => File.WriteAllLines(ruta, valores.Select(p => p.Key + "\t" + p.Value.GetType().Name + "\t" + Texto(p.Value)));

		internal static string Texto(object v) => v is float f ? f.ToString("R", CultureInfo.InvariantCulture) : v.ToString();

		internal static IEnumerable<string> Listar() => valores.OrderBy(p => p.Key, System.StringComparer.Ordinal).Select(p => p.Key + " = " + Texto(p.Value));

		internal static void Cargar(string archivo)
		{
			ruta = archivo;
			valores.Clear();
			if (!File.Exists(archivo)) return;
			foreach (var partes in File.ReadAllLines(archivo).Select(l => l.Split('\t')).Where(p => p.Length == 3))
				valores[partes[0]] = partes[1] == "Int32" ? int.Parse(partes[2]) : partes[1] == "Single" ? (object)float.Parse(partes[2], CultureInfo.InvariantCulture) : partes[2];
		}
	}
}
