// Stand-in of the Unity engine's frame loop (shared/HOST.md): scripts, fixed steps, bodies, contacts, GUI, scene loads.
// The example (the host's part) registers the scenes, sets the input and runs the frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Motor
	{
		const float Frame = 1f / 60, Paso = 0.02f;

		public static TextWriter Salida = Console.Out;
		public static Dictionary<string, Action> Escenas = new Dictionary<string, Action>();
		public static HashSet<KeyCode> Teclas = new HashSet<KeyCode>();
		public static HashSet<KeyCode> Pulsadas = new HashSet<KeyCode>();
		public static List<Vector2> Toques = new List<Vector2>();
		public static Vector2? Clic;
		public static List<string> Dibujos = new List<string>();

		internal static List<GameObject> escena = new List<GameObject>();
		internal static List<GameObject> porDestruir = new List<GameObject>();
		internal static string nivelPendiente;
		static double acumulado;
		static Dictionary<FieldInfo, object> estaticos;
		static GameObject nave, otro;
		static int pasosContacto;
		static bool contactoNuevo;

		public static IEnumerable<GameObject> Objetos => escena.ToList();
		internal static IEnumerable<GameObject> Activos() => escena.Where(g => g.activeSelf);
		public static IEnumerable<string> Preferencias() => PlayerPrefs.Listar();
		public static void FueraDeEscena(GameObject plantilla) => escena.Remove(plantilla);

		// A new start of the game: fresh engine state, the scripts' statics as after a domain reload, preferences from the file.
		public static void Iniciar(string nombre, string archivoPrefs)
		{
			CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
			Time.timeScale = 1;
			Time.time = 0;
			AudioListener.volume = 1;
			acumulado = 0;
			Social.Reiniciar();
			PlayerPrefs.Cargar(archivoPrefs);
			Teclas.Clear(); Pulsadas.Clear(); Toques.Clear(); Clic = null; Dibujos.Clear();
			Cargar(nombre);
			// The scripts' statics as they were before the first start.
			if (estaticos == null || estaticos.Count == 0) estaticos = AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetReferencedAssemblies().Any(r => r.Name == "UnityEngine"))
				.SelectMany(a => a.GetTypes()).Where(t => t.IsSubclassOf(typeof(MonoBehaviour)))
				.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral && !f.IsInitOnly)
				.ToDictionary(f => f, f => f.GetValue(null));
			foreach (var e in estaticos) e.Key.SetValue(null, e.Value);
		}

		static void Cargar(string nombre)
		{
			if (!Escenas.ContainsKey(nombre))
			{
				Console.Error.WriteLine("no scene " + nombre);
				return;
			}
			foreach (var g in escena) g.destruido = true;
			escena.Clear();
			nave = null;
			Escenas[nombre]();
			Application.loadedLevelName = nombre;
			Salida.WriteLine("scene " + nombre);
		}

		// The scene's ship (the object whose scripts take OnCollisionStay2D) touches the named object for a number of fixed steps.
		public static bool Tocar(string nombre, int pasos)
		{
			nave = Activos().FirstOrDefault(g => Scripts(g).Any(s => Metodo(s, "OnCollisionStay2D") != null));
			otro = GameObject.Find(nombre);
			if (nave == null || otro == null) return false;
			pasosContacto = pasos;
			contactoNuevo = true;
			return true;
		}

		public static bool EnContacto => nave != null && pasosContacto > 0;

		public static void Avanzar()
		{
			Time.time += Frame * Time.timeScale;
			Time.deltaTime = Frame * Time.timeScale;
			foreach (var s in Activos().SelectMany(Scripts).Where(s => !s.iniciado).ToList())
			{
				s.iniciado = true;
				Llamar(s, "Start");
			}
			Todos("Update");
			acumulado += Frame * Time.timeScale;
			for (; acumulado >= Paso - 1e-6; acumulado -= Paso)
			{
				Time.deltaTime = Paso;
				Todos("FixedUpdate");
				Mover();
				Contacto();
			}
			Time.deltaTime = Frame * Time.timeScale;
			Dibujos.Clear();
			Todos("OnGUI");
			foreach (var g in porDestruir)
			{
				g.destruido = true;
				escena.Remove(g);
			}
			porDestruir.Clear();
			if (nivelPendiente != null) Cargar(nivelPendiente);
			nivelPendiente = null;
			Pulsadas.Clear();
			Clic = null;
		}

		// Each body gets force/mass and gravity x gravityScale over the step; the ship rests while it touches something.
		static void Mover()
		{
			foreach (var c in Activos().Select(g => g.GetComponent<Rigidbody2D>()).Where(c => c != null))
			{
				if (!EnContacto || c.gameObject != nave)
				{
					c.velocity = c.velocity + (c.fuerza / c.mass + Physics2D.gravity * c.gravityScale) * Paso;
					c.transform.position = c.transform.position + (Vector3)(c.velocity * Paso);
				}
				c.fuerza = Vector2.zero;
			}
		}

		// The relative velocity is the ship's velocity when the contact began, then zero while it rests.
		static void Contacto()
		{
			if (!EnContacto) return;
			if (otro == null)
			{
				pasosContacto = 0;
				return;
			}
			var choque = new Collision2D { gameObject = otro, relativeVelocity = contactoNuevo ? nave.GetComponent<Rigidbody2D>().velocity : Vector2.zero };
			contactoNuevo = false;
			nave.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
			foreach (var s in Scripts(nave).ToList()) Llamar(s, "OnCollisionStay2D", choque);
			if (--pasosContacto == 0)
				foreach (var s in Scripts(nave).ToList()) Llamar(s, "OnCollisionExit2D", choque);
		}

		static IEnumerable<MonoBehaviour> Scripts(GameObject g) => g.componentes.OfType<MonoBehaviour>();

		static void Todos(string metodo)
		{
			foreach (var s in Activos().SelectMany(Scripts).ToList())
				if (s.gameObject.activeSelf && !s.gameObject.destruido) Llamar(s, metodo);
		}

		static MethodInfo Metodo(MonoBehaviour s, string nombre) =>
			s.GetType().GetMethod(nombre, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

		// As in Unity, an exception in a script is logged and the frame goes on.
		static void Llamar(MonoBehaviour s, string nombre, params object[] args)
		{
			try
			{
				Metodo(s, nombre)?.Invoke(s, args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine("exception in " + s.GetType().Name + "." + nombre + ": " + e.InnerException);
			}
		}
	}
}
