// Stand-in of Unity's UnityEngine: objects, components, scripts and the 2D transform.
// Only what the game's scripts, the example and the tests call; Unity itself is not here.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destruido;

		static bool Vivo(Object o) => o is object && !o.destruido;
		public static bool operator ==(Object a, Object b) => Vivo(a) ? Vivo(b) && ReferenceEquals(a, b) : !Vivo(b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		// Objects given to Destroy go at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go && Vivo(go)) Motor.porDestruir.Add(go);
		}

		// Clones an object as "NAME(Clone)" into the scene.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var o = (GameObject)original;
			var copia = new GameObject(o.name + "(Clone)") { tag = o.tag };
			foreach (var c in o.componentes.Where(c => !(c is Transform)))
			{
				var nuevo = c.Clonar();
				nuevo.gameObject = copia;
				copia.componentes.Add(nuevo);
			}
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			return copia;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		internal List<Component> componentes = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Motor.escena.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();

		// A new component's null public GUIStyle fields get a style named after the field, as Unity's serializer does.
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null)
					f.SetValue(c, new GUIStyle { name = f.Name });
			componentes.Add(c);
			return c;
		}

		public static GameObject Find(string name) => Motor.Activos().FirstOrDefault(g => g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Motor.Activos().FirstOrDefault(g => g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		internal virtual Component Clonar() => (Component)MemberwiseClone();
	}

	public class MonoBehaviour : Component
	{
		internal bool iniciado;
	}

	// A 2D transform: a position and a rotation angle about z, kept in 0..360.
	public class Transform : Component
	{
		float angulo;
		public Vector3 position { get; set; }
		public Quaternion rotation { get => Quaternion.Euler(eulerAngles); set => eulerAngles = value.eulerAngles; }
		public Vector3 eulerAngles { get => new Vector3(0, 0, angulo); set => angulo = ((value.z % 360) + 360) % 360; }
		public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }

		public void Rotate(Vector3 eulers) => eulerAngles = new Vector3(0, 0, angulo + eulers.z);
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

		public Vector3 InverseTransformPoint(Vector3 punto)
		{
			var d = punto - position;
			float r = angulo * Mathf.Deg2Rad, cos = (float)System.Math.Cos(r), sin = (float)System.Math.Sin(r);
			return new Vector3(d.x * cos + d.y * sin, -d.x * sin + d.y * cos, d.z);
		}
	}
}
