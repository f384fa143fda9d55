// Splash, menus, options, about, the back key, the store buttons, the menu ship and the star field.
using UnityEngine;
using Xunit;

public class ArranqueTests
{
	[Fact]
	public void El_splash_abre_el_menu_a_los_dos_segundos_y_aplica_el_sonido_guardado()
	{
		using var p = new Partida();
		// 110 frames at 1/60 s is about 1.83 s, short of two seconds; 15 more make 125 frames,
		// about 2.08 s, so the menu must load in between.
		Assert.DoesNotContain("scene menuInicial", p.Jugar("intro", "frames 110"));
		Assert.Contains("scene menuInicial", p.Hacer("frames 15"));
		Assert.Equal(1f, AudioListener.volume);
		// 640,400 lies in the sound toggle's rect (x 427 to 853, y 306 to 512, as checked below);
		// the fresh start at intro must then apply the saved mute.
		p.Jugar("conf", "click 640 400");
		p.Jugar("intro", "frames 1");
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void El_menu_abre_cada_escena_y_las_paginas_de_la_tienda()
	{
		foreach (var (x, y, linea) in new[] { (600, 150, "scene menuMundos"), (600, 250, "scene conf"), (600, 360, "scene about"),
			(100, 680, "url https://play.google.com/store/apps/developer?id=quarono"), (1150, 680, "url https://play.google.com/store/apps/details?id=") })
		{
			// A fresh game for each button, so one click's scene change cannot affect the next
			// case.
			using var p = new Partida();
			Assert.Contains(linea, p.Jugar("menuInicial", "frames 1", $"click {x} {y}"));
		}
	}

	[Fact]
	public void La_valoracion_sale_al_tercer_inicio_y_KO_vuelve_a_contar()
	{
		using var p = new Partida();
		Assert.DoesNotContain("RATE THE GAME", p.Jugar("menuInicial", "frames 1", "gui"));
		Assert.DoesNotContain("RATE THE GAME", p.Jugar("menuInicial", "frames 1", "gui"));
		Assert.Contains("RATE THE GAME", p.Jugar("menuInicial", "frames 1", "gui"));
		// While the rating prompt is up, the click that opens menuMundos elsewhere changes no
		// scene.
		Assert.DoesNotContain("scene", p.Hacer("click 600 150"));
		// After 1000,580 the prompt goes away and the count starts again, so it shows on the third
		// start that follows.
		Assert.DoesNotContain("RATE THE GAME", p.Hacer("click 1000 580", "frames 1", "gui"));
		Assert.DoesNotContain("RATE THE GAME", p.Jugar("menuInicial", "frames 1", "gui"));
		Assert.DoesNotContain("RATE THE GAME", p.Jugar("menuInicial", "frames 1", "gui"));
		Assert.Contains("RATE THE GAME", p.Jugar("menuInicial", "frames 1", "gui"));
		// 270,580 opens the store page and saves valorado = 1, after which no later start shows
		// the prompt.
		Assert.Contains("url https://play.google.com/store/apps/details?id=", p.Hacer("click 270 580"));
		Assert.Contains("valorado = 1", p.Hacer("prefs"));
		for (int i = 0; i < 3; i++)
			Assert.DoesNotContain("RATE THE GAME", p.Jugar("menuInicial", "frames 1", "gui"));
	}

	[Fact]
	public void Las_opciones_cambian_y_guardan_sonido_y_vibracion()
	{
		using var p = new Partida();
		p.Jugar("conf", "frames 1", "click 640 400");
		Assert.Equal(0f, AudioListener.volume);
		// The toggle reads true while the volume is 0, so true means muted.
		Assert.Contains("Toggle 427 306 426 206 styleSonido \"\" true", p.Hacer("gui"));
		p.Jugar("conf", "frames 1", "click 640 400", "click 640 600");
		Assert.Equal(1f, AudioListener.volume);
		var prefs = p.Jugar("conf", "prefs");
		// With sound turned back on, sonido reads 0, and one vibration click gives vibracion 1;
		// for both prefs 0 is on and 1 is off.
		Assert.Contains("sonido = 0", prefs);
		Assert.Contains("vibracion = 1", prefs);
		Assert.Contains("vibracion = 0", p.Jugar("conf", "frames 1", "click 640 600", "prefs"));
	}

	[Fact]
	public void Acerca_de_muestra_los_textos_y_la_tienda()
	{
		using var p = new Partida();
		var gui = p.Jugar("about", "frames 1", "gui");
		foreach (var texto in new[] { "ABOUT", "QUARONO", "See all our apps here:", "To contact with us, write us an email to quarono@gmail.com" })
			Assert.Contains("\"" + texto + "\"", gui);
		Assert.Contains("url https://play.google.com/store/apps/developer?id=quarono", p.Hacer("click 640 230"));
	}

	[Fact]
	public void Atras_vuelve_a_la_escena_anterior_y_en_el_menu_sale()
	{
		using var p = new Partida();
		foreach (var (escena, anterior) in new[] { ("menuMundos", "menuInicial"), ("menuMundo1", "menuMundos"), ("menuMundo2", "menuMundos"), ("conf", "menuInicial"), ("about", "menuInicial") })
			Assert.Contains("scene " + anterior, p.Jugar(escena, "frames 1", "hold Escape 1"));
		// Escape held one frame gives one press; on the main menu that press quits and saves
		// GamesUna = 0.
		Assert.Contains("quit", p.Jugar("menuInicial", "frames 1", "hold Escape 1"));
		Assert.Contains("GamesUna = 0", p.Jugar("menuInicial", "prefs"));
	}

	[Fact]
	public void La_tienda_de_la_esquina_abre_la_pagina_del_desarrollador()
	{
		using var p = new Partida();
		Assert.Contains("url https://play.google.com/store/apps/developer?id=quarono", p.Jugar("menuMundos", "frames 1", "click 100 670"));
	}

	[Fact]
	public void La_nave_del_menu_cae_se_propulsa_y_explota_al_chocar()
	{
		using var p = new Partida();
		p.Jugar("menuInicial", "frames 120");
		var nave = GameObject.Find("nave");
		Assert.True(nave.transform.position.y < -1.5f);
		Assert.Equal(1f, Partida.Alfa("fuego"));
		Assert.False(Partida.De<naveInicial>("nave").sonidoPropulsion.mute);
		p.Hacer("frames 60");
		// Full thrust gives 0.03 / 0.01 = 3 a step, against gravity of 9.81 x 0.1 = 0.981, so 60
		// frames of thrust turn the fall upward.
		Assert.True(nave.GetComponent<Rigidbody2D>().velocity.y > 0);
		// One contact step takes the ship's velocity after 90 frames of fall as the impact, which
		// is enough to explode.
		Assert.Contains("vibrate", p.Jugar("menuInicial", "frames 90", "hit estrellas 1", "frames 60"));
		Assert.True(Partida.Alfa("nave") < 0 && Partida.Alfa("fuego") < 0 && Partida.Alfa("explosion") > 0);
		p.Hacer("frames 70");
		Assert.Null(GameObject.Find("nave"));
	}

	[Fact]
	public void La_nave_del_menu_no_vibra_si_la_vibracion_esta_apagada_ni_explota_con_un_toque_suave()
	{
		using var p = new Partida();
		p.Jugar("conf", "frames 1", "click 640 600");
		Assert.DoesNotContain("vibrate", p.Jugar("menuInicial", "frames 90", "hit estrellas 1", "frames 60"));
		Assert.True(Partida.Alfa("explosion") > 0);
		// After one frame no fixed step has run (1/60 s is less than the 0.02 s step), so the ship
		// meets the stars at rest and stays whole.
		p.Jugar("menuInicial", "frames 1", "hit estrellas 1", "frames 60");
		Assert.Equal(1f, Partida.Alfa("nave"));
	}

	[Fact]
	public void Las_estrellas_giran_dos_grados_por_segundo_en_su_sentido()
	{
		using var p = new Partida();
		p.Jugar("menuInicial", "frames 60");
		var estrellas = GameObject.Find("estrellas");
		Assert.Equal(2f, estrellas.transform.eulerAngles.z, 2);
		estrellas.GetComponent<rotarEstrellas>().izquierda = true;
		p.Hacer("frames 120");
		// Two seconds the other way take 4 degrees off 2, and -2 is kept in 0..360 as 358.
		Assert.Equal(358f, estrellas.transform.eulerAngles.z, 2);
	}
}
