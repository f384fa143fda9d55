// The level scenes: instructions, flight, HUD, goal, bases and fuel, crash, pause, camera and arrows, the meteor.
using UnityEngine;
using Xunit;

public class NivelesTests
{
	/// <summary>
	/// Looked up anew on each use, because every Jugar builds a new game with a new ship.
	/// </summary>
	static movimiento_OK Nave => Partida.De<movimiento_OK>("navenave");

	// Opens the level, presses Play and starts it with a short thrust.
	static string Empezar(Partida p, string nivel = "m1p1") => p.Jugar(nivel, "click 640 590", "hold UpArrow 10");

	[Fact]
	public void Las_instrucciones_muestran_las_estrellas_y_el_toque_empieza_el_reloj()
	{
		using var p = new Partida();
		// 180 300 falls on level 1's button (116+64, 240+64).
		var gui = p.Jugar("menuMundo1", "frames 1", "click 180 300", "frames 1", "gui");
		// The three star limits of m1p1, one line each.
		foreach (var texto in new[] { "INSTRUCTIONS", "finish the mission within 17 seconds", "finish the mission within 21 seconds", "finish the mission within 27 seconds" })
			Assert.Contains("\"" + texto + "\"", gui);
		Assert.Contains("\"TOUCH SPEED UP TO BEGIN\"", p.Hacer("click 640 590", "gui"));
		// The clock stays stopped until the player's first input.
		Assert.Equal(0, Time.timeScale);
		p.Hacer("touch 1100 100 30");
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("\"Time: 0.", p.Hacer("gui"));
		// After a pause, the button at 640 580 brings back the start prompt without the
		// instructions.
		gui = p.Hacer("hold P 1", "click 640 580", "frames 1", "gui");
		Assert.DoesNotContain("INSTRUCTIONS", gui);
		Assert.Contains("\"TOUCH SPEED UP TO BEGIN\"", gui);
		using var otra = new Partida();
		// Turning also starts the clock, not only thrust.
		otra.Jugar("m1p1", "click 640 590", "hold RightArrow 1");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void El_vuelo_empuja_gira_y_gasta_combustible_con_su_llama()
	{
		using var p = new Partida();
		Empezar(p);
		// Only 8 of the 10 held frames burn fuel, at 0.15 each: 100 - 1.2 = 98.8.
		Assert.Equal(100 - 0.15f * 8, Nave.gasolina, 3);
		Assert.True(Nave.GetComponent<Rigidbody2D>().velocity.y > 0);
		Assert.Equal(1, Partida.Alfa("fuego"));
		p.Hacer("hold LeftArrow 60");
		// Sixty frames of left turn bring the ship to 150°. Fuel drops by 0.05 on 50 of those
		// frames, and only the side flame shows.
		Assert.Equal(150, Nave.transform.eulerAngles.z, 1);
		Assert.Equal(100 - 0.15f * 8 - 0.05f * 50, Nave.gasolina, 3);
		Assert.Equal(1, Partida.Alfa("fuegoI"));
		Assert.Equal(0, Partida.Alfa("fuego"));
		p.Hacer("hold RightArrow 60");
		// The same sixty frames to the right bring the ship back to 0°.
		Assert.Equal(0, Nave.transform.eulerAngles.z, 1);
		Assert.Equal(1, Partida.Alfa("fuegoD"));
		p.Hacer("hold RightArrow 30", "hold UpArrow 30");
		// Thrusting after turning right gives positive x speed.
		Assert.True(Nave.GetComponent<Rigidbody2D>().velocity.x > 0);
	}

	[Fact]
	public void Sin_combustible_no_empuja_y_los_avisos_parpadean()
	{
		using var p = new Partida();
		Empezar(p);
		Nave.gasolina = 20;
		p.Hacer("frames 20");
		// At 20 fuel the low-fuel warning blinks, so its alpha is between 0 and 1, and the no-fuel
		// one stays hidden.
		Assert.InRange(Partida.Alfa("lowFuel"), 0.01f, 1);
		Assert.Equal(0, Partida.Alfa("noFuel"));
		Nave.gasolina = 0;
		var antes = Nave.GetComponent<Rigidbody2D>().velocity.y;
		p.Hacer("hold UpArrow 20");
		// With 0 fuel, thrust no longer stops the fall, and the warnings swap.
		Assert.True(Nave.GetComponent<Rigidbody2D>().velocity.y < antes);
		Assert.Equal(0, Partida.Alfa("fuego"));
		Assert.Equal(0, Partida.Alfa("lowFuel"));
		Assert.InRange(Partida.Alfa("noFuel"), 0.01f, 1);
	}

	[Fact]
	public void El_zoom_a_mano_queda_entre_1_y_11()
	{
		using var p = new Partida();
		Empezar(p);
		p.Hacer("hold Z 300");
		// Z zooms out up to a size of 11, and X zooms in down to 1.
		Assert.InRange(Camera.main.orthographicSize, 10.9f, 11);
		p.Hacer("hold X 300");
		Assert.InRange(Camera.main.orthographicSize, 1, 1.1f);
	}

	[Fact]
	public void El_marcador_sigue_el_vuelo_y_se_oculta_en_pausa()
	{
		using var p = new Partida();
		Empezar(p);
		var gui = p.Hacer("frames 60", "gui");
		// Fuel is still 98.8, the same as after the start, so coasting for 60 frames burns none.
		foreach (var texto in new[] { "State: FLYING", "Fuel: 98.8", "Height: 1.9", "Time: 1.13", "Velocity Y: -0.25", "Velocity X: -0", "Altitude: 1.9", "Latitude: -0", "Distance: 14.1" })
			Assert.Contains("\"" + texto + "\"", gui);
		Nave.transform.position = new Vector3(50, 2, 0);
		p.Hacer("frames 2");
		// At x 50 the height reading becomes PositiveInfinity.
		Assert.Equal(float.PositiveInfinity, movimiento_OK.txtAltura);
		Assert.DoesNotContain("State:", p.Hacer("hold P 1", "gui"));
	}

	[Fact]
	public void La_meta_guarda_el_nivel_el_tiempo_y_las_estrellas_y_reporta()
	{
		using var p = new Partida();
		// Reaches m1p1 through intro and the menus, so reports go out signed in.
		p.Jugar("intro", "frames 130", "click 600 150", "click 150 450", "click 180 300");
		var fin = p.Hacer(MundosTests.Aterrizar(0));
		Assert.True(Nave.sonidoMisionOK.isPlaying);
		Assert.Contains("achievement YOUR_ACHIEVEMENT_ID_LANDING_1 100", fin);
		Assert.Contains("achievement YOUR_ACHIEVEMENT_ID_M1P1 100", fin);
		// The leaderboard gets 166 while the screen shows 0.17.
		Assert.Contains("score YOUR_LEADERBOARD_ID_M1P1 166", fin);
		var gui = p.Hacer("gui", "prefs");
		foreach (var texto in new[] { "\"MISSION ACCOMPLISHED\"", "\"Best time: 0.17\"", "\"Your time: 0.17\"", "m1p1 = Pasado", "AterrizajesOK = 1", "m1p1Estrellas = 3", "m1p1MejorTiempo = 0.17", "m1p1Tiempo = 0.17" })
			Assert.Contains(texto, gui);
		Assert.DoesNotContain("INSTRUCTIONS", p.Hacer("click 640 580", "frames 1", "gui"));
		// A second, slow landing after 900 frames on rock. It counts as a landing but does not
		// report the achievement again. The best time and stars stay as they were, and only the
		// latest time changes.
		fin = p.Hacer("hold UpArrow 1", "hit rocas 900", "hit finish 3", "prefs");
		Assert.DoesNotContain("achievement YOUR_ACHIEVEMENT_ID_M1P1", fin);
		Assert.Contains("score YOUR_LEADERBOARD_ID_M1P1 18", fin);
		foreach (var texto in new[] { "AterrizajesOK = 2", "m1p1Estrellas = 3", "m1p1MejorTiempo = 0.17", "m1p1Tiempo = 18." })
			Assert.Contains(texto, fin);
		// 1000 580 opens the next level, which shows its instructions again.
		Assert.Contains("scene m1p2", p.Hacer("click 1000 580"));
		Assert.Contains("INSTRUCTIONS", p.Hacer("frames 1", "gui"));
	}

	[Fact]
	public void Fuera_de_tiempo_no_hay_estrellas_ni_reporte_y_salir_vuelve_al_mundo()
	{
		using var p = new Partida();
		Empezar(p, "m2p1");
		// 2300 frames is past the star limits. The level is marked passed, but it stores no stars
		// and reports no score.
		var fin = p.Hacer("hit rocas 2300", "hit finish 3", "prefs");
		Assert.DoesNotContain("Estrellas", fin);
		Assert.DoesNotContain("score", fin);
		Assert.Contains("m2p1 = Pasado", fin);
		// 270 580 leaves to the world's menu.
		Assert.Contains("scene menuMundo2", p.Hacer("click 270 580"));
		Empezar(p, "m2p10");
		// On the last level of a world, "next" leads back to that world's menu.
		Assert.Contains("scene menuMundo2", p.Hacer("hit basebase1 3", "hit basebase2 3", "hit basebase3 3", "hit finish 3", "click 1000 580"));
	}

	[Fact]
	public void Sin_las_bases_la_meta_no_cuenta_y_el_aviso_esta_sobre_ella()
	{
		using var p = new Partida();
		Empezar(p, "m1p4");
		p.Hacer("hit finish 10");
		// Without the base the goal does not end the level. The warning sits at the goal and is
		// moved off to x 100 two frames later.
		Assert.False(movimiento_OK.fin);
		Assert.Equal(new Vector2(14, 0.95f), (Vector2)GameObject.Find("faltan").transform.position);
		p.Hacer("frames 2");
		Assert.Equal(100, GameObject.Find("faltan").transform.position.x);
		p.Hacer("hit basebase1 3", "hit finish 3");
		Assert.True(movimiento_OK.fin);
	}

	[Fact]
	public void Las_bases_dan_combustible_una_vez_y_el_surtidor_recarga()
	{
		using var p = new Partida();
		Empezar(p, "m1p6");
		Nave.gasolina = 30;
		p.Hacer("hit basebase1 5");
		// A base adds 50 fuel (30 becomes 80) and is then removed, so it cannot be used twice.
		Assert.Equal(80, Nave.gasolina, 0);
		Assert.Null(GameObject.Find("basebase1"));
		Assert.Equal(1, Nave.numBases);
		p.Hacer("hit basebase2 3");
		// Refuelling is capped at 100.
		Assert.Equal(100, Nave.gasolina);
		Assert.Equal(2, Nave.numBases);
		Nave.gasolina = 50;
		p.Hacer("hit fuel 10");
		// Ten frames on the pad take 50 to 53, and 200 frames fill it to the 100 cap.
		Assert.Equal(53, Nave.gasolina, 1);
		Assert.Contains("\"State: LANDED+REFUELING\"", p.Hacer("gui"));
		p.Hacer("hit fuel 200");
		Assert.Equal(100, Nave.gasolina);
		Assert.Contains("\"State: LANDED\"", p.Hacer("hit barrita 3", "gui"));
		// The bar and the rocks count as landed but give no fuel.
		Assert.Contains("\"State: LANDED\"", p.Hacer("hit rocas 3", "gui"));
	}

	[Fact]
	public void Un_choque_fuerte_o_el_meteorito_acaban_en_game_over()
	{
		using var p = new Partida();
		Empezar(p);
		// Falling for 120 frames makes the touch hard enough to crash, and the crash vibrates.
		Assert.Contains("vibrate", p.Hacer("frames 120", "hit rocas 1"));
		Assert.Equal("CRASHED", movimiento_OK.txtEstado);
		p.Hacer("frames 60");
		// The ship fades past zero alpha, and the goal arrow is hidden.
		Assert.True(Partida.Alfa("navenave") < 0);
		Assert.Equal(0, Partida.Alfa("flecha"));
		Assert.DoesNotContain("GAME OVER", p.Hacer("gui"));
		// GAME OVER appears between 60 and 130 frames after the crash.
		Assert.Contains("\"GAME OVER\"", p.Hacer("frames 70", "gui"));
		Assert.Contains("scene menuMundo1", p.Hacer("hold Escape 1"));
		// This button in conf turns vibration off, so the meteor crash below shows no vibrate.
		p.Jugar("conf", "frames 1", "click 640 600");
		Empezar(p);
		Assert.DoesNotContain("vibrate", p.Hacer("hit met 3"));
		Assert.Equal("CRASHED", movimiento_OK.txtEstado);
	}

	[Fact]
	public void Posado_sin_combustible_acaba_sin_combustible()
	{
		using var p = new Partida();
		Empezar(p);
		Nave.gasolina = 0;
		p.Hacer("hit rocas 2");
		// Touching down with no fuel ends the game as NO FUEL rather than as a landing.
		Assert.Equal("NO FUEL", movimiento_OK.txtEstado);
		Assert.True(movimiento_OK.muerto);
	}

	[Fact]
	public void La_pausa_para_el_tiempo_y_se_reanuda()
	{
		using var p = new Partida();
		Empezar(p);
		Assert.Contains("\"PAUSE\"", p.Hacer("hold P 1", "gui"));
		var y = Nave.transform.position.y;
		p.Hacer("frames 30");
		// While paused the ship does not move, and 1000 580 resumes.
		Assert.Equal(y, Nave.transform.position.y);
		p.Hacer("click 1000 580", "frames 30");
		Assert.NotEqual(y, Nave.transform.position.y);
		p.Hacer("hold Escape 1");
		Assert.True(movimiento_OK.pause);
		p.Hacer("hold Escape 1");
		// Escape toggles pause, and unpausing restores a time scale of 1.
		Assert.False(movimiento_OK.pause);
		Assert.Equal(1, Time.timeScale);
		using var nueva = new Partida();
		// Escape before starting m2p3 returns to world 2's menu.
		Assert.Contains("scene menuMundo2", nueva.Jugar("m2p3", "frames 1", "hold Escape 1"));
	}

	[Fact]
	public void La_camara_y_las_flechas_siguen_a_la_nave()
	{
		using var p = new Partida();
		Empezar(p, "m1p4");
		p.Hacer("hold UpArrow 120", "frames 60");
		var nave = Nave.transform.position;
		foreach (var seguidor in new[] { Camera.main.transform.position, GameObject.Find("fondo").transform.position })
			Assert.True(Vector2.Distance(nave, seguidor) < 0.02f);
		Assert.InRange(Camera.main.orthographicSize, 2, movimiento_OK.distance);
		// The goal arrow points from the ship to (14, 0.25).
		Assert.Equal(360 - Mathf.Atan2(14 - nave.x, 0.25f - nave.y) * Mathf.Rad2Deg, GameObject.Find("flecha").transform.eulerAngles.z, 1);
		Assert.Equal(1, Partida.Alfa("flecha_base1"));
		Assert.Equal(0, Partida.Alfa("flecha_base2"));
		p.Hacer("hit basebase1 3", "frames 2");
		Assert.Equal(0, Partida.Alfa("flecha_base1"));
		// The base arrow shows until its base is taken. After that the goal arrow shows instead.
		Assert.Equal(1, Partida.Alfa("flecha"));
		p.Hacer("hold Z 30");
		// Zooming out keeps the size between 4 and 11.
		Assert.InRange(Camera.main.orthographicSize, 4, 11);
	}

	[Fact]
	public void El_meteorito_gira_y_vuelve_al_pasar_el_borde()
	{
		using var p = new Partida();
		Empezar(p);
		var met = GameObject.Find("met").transform;
		var giro = met.eulerAngles.z;
		p.Hacer("frames 60");
		// The meteor turns 35° every 60 frames.
		Assert.Equal(35, met.eulerAngles.z - giro, 1);
		p.Hacer("frames 180");
		Assert.True(met.position.x > 19);
		p.Hacer("frames 120");
		Assert.InRange(met.position.x, 17, 19.5f);
		// After passing x 19 it comes back, moving left.
		Assert.True(GameObject.Find("met").GetComponent<Rigidbody2D>().velocity.x < 0);
		// One start for each place of the crossing in the frames' cycle of fixed steps.
		for (int i = 0; i < 5; i++)
		{
			met.position = new Vector3(19.51f + i * 0.02f, 15, 0);
			// Sets a known speed, so that each start crosses the edge.
			Partida.De<rocas>("met").velocidad = 1;
			p.Hacer("frames 120");
			Assert.True(met.position.x < 19);
		}
	}
}
