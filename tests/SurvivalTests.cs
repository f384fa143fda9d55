// The survival scene: start, flight and HUD, bases, fuel pads, crash and records, pause.
using System.Linq;
using UnityEngine;
using Xunit;

public class SurvivalTests
{
	/// <summary>
	/// Looked up anew on each use, because every Jugar builds a new scene.
	/// </summary>
	static movimiento_Survival Nave => Partida.De<movimiento_Survival>("naveSurvivalnave");

	static string Empezar(Partida p) => p.Jugar("mSurvival", "click 640 590", "hold UpArrow 10");

	[Fact]
	public void Las_instrucciones_y_el_primer_empuje_empiezan_la_partida()
	{
		using var p = new Partida();
		var gui = p.Jugar("mSurvival", "frames 1", "gui");
		Assert.Contains("\"INSTRUCTIONS\"", gui);
		Assert.Contains("\"Survive as long as possible and lands on the bases to get points\"", gui);
		Assert.Contains("\"TOUCH SPEED UP TO BEGIN\"", p.Hacer("click 640 590", "gui"));
		Assert.Equal(0, Time.timeScale);
		movimiento_Survival.txtPuntos = 30;
		p.Hacer("hold UpArrow 1");
		Assert.Equal(1, Time.timeScale);
		// The first thrust starts the clock and resets the points to 0, and the camera opens at a
		// size of 1.
		Assert.Equal(0, movimiento_Survival.txtPuntos);
		Assert.InRange(Camera.main.orthographicSize, 1, 1.01f);
		// A crash, then GAME OVER, then 640 580 restarts the run without the instructions.
		gui = p.Hacer("frames 120", "hit survival1 1", "frames 130", "click 640 580", "frames 1", "gui");
		Assert.DoesNotContain("INSTRUCTIONS", gui);
		Assert.Contains("\"TOUCH SPEED UP TO BEGIN\"", gui);
		using var otra = new Partida();
		// Turning also starts the run.
		otra.Jugar("mSurvival", "click 640 590", "hold LeftArrow 1");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void El_vuelo_gasta_combustible_y_el_marcador_lo_sigue()
	{
		using var p = new Partida();
		Empezar(p);
		p.Hacer("hold LeftArrow 60");
		// Fuel burns as in the levels: 0.15 on 8 thrust frames and 0.05 on 50 turn frames.
		Assert.Equal(100 - 0.15f * 8 - 0.05f * 50, Nave.gasolina, 3);
		Assert.Equal(150, Nave.transform.eulerAngles.z, 1);
		var gui = p.Hacer("frames 1", "gui");
		foreach (var texto in new[] { "State: FLYING", "Fuel: 96.35", "Height: 2.14", "Time: 1.15", "Velocity Y: -0.26", "Velocity X: -0", "Altitude: 5.89", "Latitude: -0", "Distance: 8.22", "Points: 0" })
			Assert.Contains("\"" + texto + "\"", gui);
		// The fuel sound is muted at full-ish fuel and unmuted once fuel falls to 20.
		Assert.True(Nave.sonidoGasolina.mute);
		Nave.gasolina = 20;
		p.Hacer("frames 2");
		Assert.False(Nave.sonidoGasolina.mute);
		Nave.transform.position = new Vector3(-30, 6, 0);
		p.Hacer("frames 2");
		// At x -30 the height reads PositiveInfinity.
		Assert.Equal(float.PositiveInfinity, movimiento_Survival.txtAltura);
		Assert.DoesNotContain("State:", p.Hacer("hold P 1", "gui"));
	}

	[Fact]
	public void Cada_base_suma_diez_y_pone_otra_a_su_lado()
	{
		using var p = new Partida();
		Empezar(p);
		Nave.gasolina = 70;
		p.Hacer("hit metaSurvival 3", "frames 1");
		// A base adds 10 points, fills fuel to 100 and is removed. A clone then appears at y 4,
		// between 2 and 9 units sideways from the ship.
		Assert.Equal(10, movimiento_Survival.txtPuntos);
		Assert.Equal(100, Nave.gasolina);
		Assert.Null(GameObject.Find("metaSurvival"));
		var nueva = GameObject.Find("metaSurvival(Clone)").transform.position;
		Assert.Equal(4, nueva.y);
		Assert.InRange(System.Math.Abs(nueva.x - Nave.transform.position.x), 2, 9);
		var hacia = Nave.transform.InverseTransformPoint(nueva);
		// The arrow points at the new base, measured in the ship's own frame and wrapped to 0–360.
		Assert.Equal((360 - Mathf.Atan2(hacia.x, hacia.y) * Mathf.Rad2Deg) % 360, GameObject.Find("flechaDistancia").transform.eulerAngles.z, 1);
		foreach (var (x, borde) in new[] { (-30f, -19f), (70f, 59f) })
		{
			Nave.transform.position = new Vector3(x, 6, 0);
			p.Hacer("hit metaSurvival(Clone) 3", "frames 1");
			Assert.Equal(borde, GameObject.Find("metaSurvival(Clone)").transform.position.x);
		}
		Assert.Equal(30, movimiento_Survival.txtPuntos);
		// Only one clone exists at a time.
		Assert.Single(Motor.Objetos, g => g.name == "metaSurvival(Clone)");
	}

	[Fact]
	public void El_surtidor_recarga_y_su_bidon_vuelve_a_los_diez_segundos()
	{
		using var p = new Partida();
		Empezar(p);
		Nave.gasolina = 99;
		p.Hacer("hit fuel5 10");
		// Refuelling at the pad stops at 100.
		Assert.Equal(100, Nave.gasolina);
		Nave.gasolina = 50;
		p.Hacer("hit fuel3 10");
		Assert.Equal(53, Nave.gasolina, 1);
		// Ten frames add 3 fuel and hide this pad's canister, and the refuel sound has stopped.
		Assert.False(Motor.Objetos.Single(g => g.name == "gasolinafuel3").activeSelf);
		Assert.False(Nave.sonidoRepostar.isPlaying);
		p.Hacer("frames 580");
		Assert.Null(GameObject.Find("gasolinafuel3"));
		p.Hacer("frames 30");
		// The canister is still gone after 580 frames and is back by 610.
		Assert.NotNull(GameObject.Find("gasolinafuel3"));
	}

	[Fact]
	public void Un_choque_guarda_los_puntos_y_muestra_game_over()
	{
		using var p = new Partida();
		// Enters through intro and the world select, so the game is signed in, then scores one
		// base.
		p.Jugar("intro", "frames 130", "click 600 150", "click 790 450", "click 640 590", "hold UpArrow 10", "hit metaSurvival 3");
		var choque = p.Hacer("frames 120", "hit survival1 1", "prefs");
		foreach (var texto in new[] { "vibrate", "score YOUR_LEADERBOARD_ID_SURVIVAL 10", "mSurvivalMejorPuntos = 10", "mSurvivalPuntos = 10" })
			Assert.Contains(texto, choque);
		Assert.Equal("CRASHED", movimiento_Survival.txtEstado);
		Assert.DoesNotContain("GAME OVER", p.Hacer("frames 100", "gui"));
		// GAME OVER appears between 100 and 130 frames after the crash.
		var gui = p.Hacer("frames 30", "gui");
		foreach (var texto in new[] { "GAME OVER", "Best points: 10", "Your points: 10" })
			Assert.Contains("\"" + texto + "\"", gui);
		p.Hacer("click 640 580", "hold UpArrow 10", "frames 120", "hit survival1 1", "frames 130");
		var prefs = p.Hacer("prefs");
		Assert.Contains("mSurvivalMejorPuntos = 10", prefs);
		// A later run with 0 points keeps the best at 10 and stores 0 as the last score.
		Assert.Contains("mSurvivalPuntos = 0", prefs);
		// 270 580 returns to the world select.
		Assert.Contains("scene menuMundos", p.Hacer("click 270 580"));
	}

	[Fact]
	public void Un_toque_suave_aterriza_y_sin_vibracion_no_vibra()
	{
		using var p = new Partida();
		p.Jugar("conf", "frames 1", "click 640 600");
		Empezar(p);
		Nave.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -0.24f);
		p.Hacer("hit survival1 3");
		// A vertical speed of 0.24 still lands.
		Assert.Equal("LANDED", movimiento_Survival.txtEstado);
		Nave.GetComponent<Rigidbody2D>().velocity = new Vector2(0.26f, 0);
		Assert.DoesNotContain("vibrate", p.Hacer("hit survival2 3"));
		// A sideways speed of 0.26 crashes, with no vibrate because conf turned vibration off.
		Assert.Equal("CRASHED", movimiento_Survival.txtEstado);
	}

	[Fact]
	public void Sin_combustible_y_quieta_acaba_sin_combustible()
	{
		using var p = new Partida();
		Empezar(p);
		Nave.gasolina = 0;
		Nave.GetComponent<Rigidbody2D>().velocity = new Vector2(-1, -2);
		p.Hacer("frames 2");
		// With no fuel the game ends only once the ship is still.
		Assert.False(movimiento_Survival.muerto);
		Nave.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
		p.Hacer("frames 2");
		Assert.True(movimiento_Survival.muerto);
		Assert.Contains("\"GAME OVER\"", p.Hacer("frames 130", "gui"));
	}

	[Fact]
	public void La_pausa_muestra_los_puntos_y_se_reanuda()
	{
		using var p = new Partida();
		Empezar(p);
		var gui = p.Hacer("hit metaSurvival 3", "hold P 1", "gui");
		Assert.Contains("\"PAUSE\"", gui);
		Assert.Contains("\"Your points: 10\"", gui);
		// Pause shows the points and stops time, and 1000 580 resumes.
		Assert.Equal(0, Time.timeScale);
		p.Hacer("click 1000 580");
		Assert.Equal(1, Time.timeScale);
		p.Hacer("hold Escape 1");
		// Escape toggles pause.
		Assert.True(movimiento_Survival.pause);
		p.Hacer("hold Escape 1");
		Assert.False(movimiento_Survival.pause);
		Assert.Equal(1, Time.timeScale);
	}
}
