// The host's part of the scenes (shared/HOST.md): Unity's scene files are not here,
// so each scene that Application.LoadLevel names is built out of GameObjects carrying the scripts.
using System.Reflection;
using UnityEngine;

public static class Escenas
{
	// The bases each level needs, m1p1 … m1p10 then m2p1 … m2p10, as movimiento_OK counts them.
	const string Bases = "00011233230101111013";

	public static void Registrar()
	{
		Motor.Escenas["intro"] = () => { Script<intro>(Objeto("intro")); Script<GPGMio>(Objeto("GPGMio")); };
		Motor.Escenas["menuInicial"] = MenuInicial;
		Motor.Escenas["menuMundos"] = () => { Script<menuMundos>(Objeto("menuMundos")); Script<playStoreInicial>(Objeto("playStoreInicial")); Atras("menuInicial"); };
		Motor.Escenas["menuMundo1"] = () => { Script<mundo1>(Objeto("mundo1")); Atras("menuMundos"); };
		Motor.Escenas["menuMundo2"] = () => { Script<mundo2>(Objeto("mundo2")); Atras("menuMundos"); };
		Motor.Escenas["conf"] = () => { Script<infoConf>(Objeto("infoConf")); Atras("menuInicial"); };
		Motor.Escenas["about"] = () => { Script<infoAbout>(Objeto("infoAbout")); Atras("menuInicial"); };
		for (int i = 0; i < 20; i++)
		{
			int bases = Bases[i] - '0';
			Motor.Escenas["m" + (i / 10 + 1) + "p" + (i % 10 + 1)] = () => Nivel(bases);
		}
		Motor.Escenas["mSurvival"] = Survival;
	}

	static GameObject Objeto(string nombre, float x = 0, float y = 0, string tag = "Untagged")
	{
		var g = new GameObject(nombre) { tag = tag };
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	static GameObject Visible(string nombre, float x = 0, float y = 0, string tag = "Untagged")
	{
		var g = Objeto(nombre, x, y, tag);
		g.AddComponent<Renderer>();
		return g;
	}

	static GameObject Caja(string nombre, float x, float y, float ancho, float alto, string tag = "Untagged")
	{
		var g = Visible(nombre, x, y, tag);
		g.AddComponent<BoxCollider2D>().size = new Vector2(ancho, alto);
		return g;
	}

	static void Cuerpo(GameObject g, float masa, float gravedad)
	{
		var c = g.AddComponent<Rigidbody2D>();
		c.mass = masa;
		c.gravityScale = gravedad;
	}

	// Each AudioSource field gets an AudioSource, each Texture field a blank Texture.
	static T Script<T>(GameObject g) where T : MonoBehaviour, new()
	{
		var s = g.AddComponent<T>();
		foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (f.FieldType == typeof(AudioSource)) f.SetValue(s, g.AddComponent<AudioSource>());
			else if (f.FieldType == typeof(Texture)) f.SetValue(s, new Texture { name = f.Name });
		return s;
	}

	static void Atras(string anterior) => Script<atras>(Objeto("atras")).escenaAnterior = anterior;

	static void Fondo(float x, float y)
	{
		var cam = Objeto("Main Camera", x, y, "MainCamera");
		cam.AddComponent<Camera>();
		Script<camara>(cam);
		Script<camara2>(Visible("fondo", x, y));
	}

	// Full thrust is 0.03 a step: with mass 0.01 it beats gravity x 0.1.
	static void MenuInicial()
	{
		Script<menuInicial>(Objeto("menuInicial"));
		Script<salir>(Objeto("salir"));
		var nave = Visible("nave");
		Script<naveInicial>(nave);
		Cuerpo(nave, 0.01f, 0.1f);
		Visible("fuego", 0, 0, "fuego");
		Visible("explosion", 0, 0, "explosion");
		Script<rotarEstrellas>(Visible("estrellas"));
	}

	// Full thrust is 0.005 a step: with mass 0.01 it beats gravity x 0.03. The ground's top is at 0.
	static void Nivel(int bases)
	{
		var nave = Visible("navenave", 0, 2);
		Script<movimiento_OK>(nave);
		Cuerpo(nave, 0.01f, 0.03f);
		Visible("fuego", 0, 2, "fuego");
		foreach (var n in new[] { "fuegoD", "fuegoI", "lowFuel", "noFuel" }) Visible(n, 0, 2);
		Visible("faltan", 100, 100);
		Visible("explosion", 0, 2, "explosion");
		Caja("rocas", 0, -1, 80, 2);
		Caja("barrita", 4, 0.5f, 0.5f, 1);
		Caja("finish", 14, 0.25f, 3, 0.5f);
		Caja("fuel", -14, 0.25f, 3, 0.5f);
		float[] x = { -4, -8, 8 };
		for (int i = 1; i <= bases; i++) Caja("basebase" + i, x[i - 1], 0.25f, 2, 0.5f);
		var met = Caja("met", 15.25f, 15, 1, 1);
		Script<rocas>(met);
		Cuerpo(met, 1, 0);
		foreach (var f in new[] { "flecha", "flecha_base1", "flecha_base2", "flecha_base3" }) Script<flecha>(Visible(f, 0, 2));
		Fondo(0, 2);
		Script<rotarEstrellas>(Visible("estrellas"));
		Script<GUI_marcadores>(Objeto("GUI_marcadores"));
	}

	// The ground's top is at 3.75; bases and fuel pads stand at height 4, as the new bases do.
	static void Survival()
	{
		var nave = Visible("naveSurvivalnave", 0, 6);
		var juego = Script<movimiento_Survival>(nave);
		Cuerpo(nave, 0.01f, 0.03f);
		Visible("fuego", 0, 6, "fuego");
		Visible("fuegoD", 0, 6);
		Visible("fuegoI", 0, 6);
		Visible("explosion", 0, 6, "explosion");
		Visible("flechaDistancia", 0, 6, "flechaDistancia");
		juego.prefab = Caja("metaSurvival", 0, 4, 2, 0.5f, "Finish");
		Motor.FueraDeEscena(juego.prefab);
		Caja("metaSurvival", 8, 4, 2, 0.5f, "Finish");
		Caja("survival1", 0, 2.75f, 40, 2);
		Caja("survival2", 40, 2.75f, 40, 2);
		for (int i = 1; i <= 9; i++)
		{
			Caja("fuel" + i, -20 + 8 * i, 4, 2, 0.5f);
			Visible("gasolinafuel" + i, -20 + 8 * i, 4.5f);
		}
		Fondo(0, 6);
		Script<GUI_marcadoresSurvival>(Objeto("GUI_marcadoresSurvival"));
	}
}
