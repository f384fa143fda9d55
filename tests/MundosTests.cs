// World select, level select with unlocks, stars and times, and the achievements reported from the world menus.
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class MundosTests
{
	/// <summary>
	/// Left x of the five level buttons in a row. Levels 1–5 sit on the row at y 240 and levels
	/// 6–10 on the row at y 480.
	/// </summary>
	static readonly int[] Columnas = { 116, 348, 580, 812, 1044 };

	/// <summary>
	/// Clicks 64 px inside the level's button. For example, level 7 takes column (7-1)%5 = 1 and
	/// the second row, giving "click 412 544".
	/// </summary>
	static string ClicNivel(int n) => $"click {Columnas[(n - 1) % 5] + 64} {(n <= 5 ? 240 : 480) + 64}";

	// Play, a short thrust, each base touched and left, then a gentle landing on the goal.
	public static string[] Aterrizar(int bases) =>
		new[] { "click 640 590", "hold UpArrow 10" }.Concat(Enumerable.Range(1, bases).Select(b => $"hit basebase{b} 3")).Append("hit finish 3").ToArray();

	[Fact]
	public void La_seleccion_de_mundo_abre_cada_mundo_y_survival_y_muestra_su_record()
	{
		using var p = new Partida();
		Assert.Contains("scene menuMundo1", p.Jugar("menuMundos", "frames 1", "click 150 450"));
		Assert.Contains("scene menuMundo2", p.Jugar("menuMundos", "frames 1", "click 470 450"));
		p.Jugar("menuMundos", "frames 1");
		// This spot on the world select loads no scene here.
		Assert.DoesNotContain("scene", p.Hacer("click 1100 450"));
		// Scores one base (10 points) and then crashes at survival1. This stores the survival
		// record that the menu shows below.
		p.Jugar("mSurvival", "click 640 590", "hold UpArrow 5", "hit metaSurvival 3", "frames 120", "hit survival1 1");
		var menu = p.Jugar("menuMundos", "frames 1", "gui", "click 790 450", "prefs");
		Assert.Contains("\"Best points:\"", menu);
		Assert.Contains("styleMejorSurvival \"10\"", menu);
		Assert.Contains("scene mSurvival", menu);
		Assert.Contains("PrimeraVez = 1", menu);
	}

	[Fact]
	public void Un_nivel_se_abre_cuando_el_anterior_esta_pasado_y_muestra_estrellas_y_tiempos()
	{
		using var p = new Partida();
		foreach (var mundo in new[] { "1", "2" })
		{
			var menu = p.Jugar("menuMundo" + mundo, "frames 1", "gui");
			Assert.Contains("\"MUNDO " + mundo + "\"", menu);
			// With fresh prefs only level 1 is open, so nine of the ten buttons carry a padlock.
			// World 2 gets nine again in the second pass, so progress in world 1 opens nothing in
			// world 2.
			Assert.Equal(9, Regex.Matches(menu, "styleCandado").Count);
			Assert.DoesNotContain("scene", p.Hacer(ClicNivel(2)));
			p.Hacer("hold Escape 1");
			Assert.Contains($"scene m{mundo}p1", p.Jugar("menuMundo" + mundo, "frames 1", ClicNivel(1), "prefs"));
			p.Hacer(Aterrizar(0));
			menu = p.Jugar("menuMundo" + mundo, "frames 1", "gui");
			Assert.Equal(8, Regex.Matches(menu, "styleCandado").Count);
			Assert.Equal(3, Regex.Matches(menu, "styleEstrellaAmarilla").Count);
			// The landing's time appears twice in level 1's box, at (116, 240+128).
			Assert.Equal(2, Regex.Matches(menu, "Box 116 368 128 128 styleTiempo \"0.18\"").Count);
			for (int n = 1; n <= 10; n++)
				Assert.Matches($"Box {Columnas[(n - 1) % 5] + 51.2} {(n <= 5 ? 240 : 480) + 102.4} 25.6 25.6 styleEstrella", menu);
			Assert.Contains($"scene m{mundo}p2", p.Hacer(ClicNivel(2), "prefs"));
			Assert.Contains("PrimeraVez = 1", p.Hacer("prefs"));
		}
	}

	[Fact]
	public void Los_menus_de_mundo_reportan_niveles_de_tres_estrellas_mundo_y_aterrizajes()
	{
		using var p = new Partida();
		// Goes through intro so the game is signed in. Otherwise the reports further down would
		// come out as "refused" (see PlayGamesTests).
		p.Jugar("intro", "frames 130", "click 600 150", "click 150 450", ClicNivel(1));
		for (int n = 1; n <= 10; n++)
			p.Hacer(Aterrizar("0001123323"[n - 1] - '0').Append("click 1000 580").ToArray());
		var menu = p.Hacer("hold Escape 1", "click 150 450", "frames 1");
		Assert.Contains("achievement YOUR_ACHIEVEMENT_ID_M1 100", menu);
		Assert.Contains("achievement YOUR_ACHIEVEMENT_ID_M1P10 100", menu);
		Assert.Contains("achievement YOUR_ACHIEVEMENT_ID_LANDING_10 100", menu);
		p.Hacer("hold Escape 1", "click 470 450", ClicNivel(1));
		p.Hacer(Aterrizar(0));
		var mundo2 = p.Hacer("click 270 580", "frames 3");
		// Exactly three of each report are expected over the click and three frames. The world-2
		// achievement is not expected, because only one of its levels is passed.
		Assert.Equal(3, Regex.Matches(mundo2, "achievement YOUR_ACHIEVEMENT_ID_M2P1 100").Count);
		Assert.Equal(3, Regex.Matches(mundo2, "achievement YOUR_ACHIEVEMENT_ID_LANDING_10 100").Count);
		Assert.DoesNotContain("ID_M2 ", mundo2);
	}
}
