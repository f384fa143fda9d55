// The example's commands (shared/HOST.md): the player's fingers and keys, and what the player can see.
using System;
using System.Globalization;
using UnityEngine;

public class Juego
{
	/// <summary>
	/// Scenes are registered before Motor.Iniciar because Iniciar loads the starting scene from
	/// Motor.Escenas at once; in the other order it would find no scene.
	/// </summary>
	public Juego(string escena, string archivoPrefs)
	{
		Escenas.Registrar();
		Motor.Iniciar(escena, archivoPrefs);
	}

	static int Entero(string s) => int.Parse(s, CultureInfo.InvariantCulture);
	/// <summary>
	/// Prints up to three decimals with a point in any culture: 2.5 prints as 2.5 and 1/3 as 0.333.
	/// </summary>
	static string N(float f) => f.ToString("0.###", CultureInfo.InvariantCulture);

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++) Motor.Avanzar();
	}

	public void Ejecutar(string linea)
	{
		// A blank line does nothing, and a command missing an argument throws when the index past
		// the end is read.
		var p = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0) return;
		switch (p[0])
		{
			case "frames":
				Frames(Entero(p[1]));
				break;
			case "hold":
				// GetKey sees the key on every frame but GetKeyDown only on the first, since
				// Avanzar empties Pulsadas at each frame's end: hold UpArrow 3 gives three frames
				// held and one press.
				var tecla = Enum.Parse<KeyCode>(p[1]);
				for (int i = 0; i < Entero(p[2]); i++)
				{
					Motor.Teclas.Add(tecla);
					if (i == 0) Motor.Pulsadas.Add(tecla);
					Motor.Avanzar();
				}
				Motor.Teclas.Clear();
				break;
			case "touch":
				Motor.Toques.Add(new Vector2(Entero(p[1]), Entero(p[2])));
				Frames(Entero(p[3]));
				Motor.Toques.Clear();
				break;
			case "click":
				Motor.Clic = new Vector2(Entero(p[1]), Entero(p[2]));
				Motor.Avanzar();
				break;
			case "hit":
				// No fixed step runs while timeScale is zero, so the contact would never count
				// down; the loop stops on a pause so it does not spin forever.
				if (!Motor.Tocar(p[1], Entero(p[2]))) Console.Error.WriteLine("nothing to hit: " + p[1]);
				while (Motor.EnContacto && Time.timeScale > 0) Motor.Avanzar();
				break;
			case "gui":
				foreach (var d in Motor.Dibujos) Motor.Salida.WriteLine(d);
				break;
			case "objects":
				foreach (var g in Motor.Objetos)
				{
					var r = g.GetComponent<Renderer>();
					var c = g.GetComponent<Camera>();
					var t = g.transform;
					Motor.Salida.WriteLine($"{g.name} {(g.activeSelf ? "on" : "off")} {N(t.position.x)} {N(t.position.y)} {N(t.eulerAngles.z)} {(r != null ? N(r.material.color.a) : "-")} {(c != null ? N(c.orthographicSize) : "-")}");
				}
				break;
			case "prefs":
				foreach (var l in Motor.Preferencias()) Motor.Salida.WriteLine(l);
				break;
			default:
				Console.Error.WriteLine("unknown command: " + linea);
				break;
		}
	}
}
