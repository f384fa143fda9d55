// GPGMio: sign-in at start, achievements, landing tiers, leaderboards and showing them.
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayGamesTests
{
	/// <summary>
	/// Builds m1p1 to m1p10 and then m2p1 to m2p10. For example, i = 13 gives "m2p4".
	/// </summary>
	static readonly string[] Niveles = Enumerable.Range(0, 20).Select(i => "m" + (i / 10 + 1) + "p" + (i % 10 + 1)).ToArray();

	[Fact]
	public void El_juego_inicia_sesion_al_arrancar_y_antes_se_rechazan_los_reportes()
	{
		using var p = new Partida();
		p.Jugar("menuInicial");
		GPGMio.GPGLogro("m1p1");
		GPGMio.GPGTiempo("m1p1", 1500);
		// Before any sign-in, both kinds of report print "refused".
		Assert.Equal("refused YOUR_ACHIEVEMENT_ID_M1P1\nrefused YOUR_LEADERBOARD_ID_M1P1\n", p.Hacer());
		// Opening intro signs in.
		Assert.Contains("signed in", p.Jugar("intro", "frames 1"));
	}

	[Fact]
	public void Cada_clave_reporta_su_logro_y_una_desconocida_nada()
	{
		using var p = new Partida();
		p.Jugar("intro", "frames 1");
		foreach (var clave in Niveles.Concat(new[] { "m1", "m2" }))
		{
			GPGMio.GPGLogro(clave);
			Assert.Equal("achievement YOUR_ACHIEVEMENT_ID_" + clave.ToUpper() + " 100\n", p.Hacer());
		}
		GPGMio.GPGLogro("M1P1");
		GPGMio.GPGLogro("AterrizajeOK");
		// Keys are matched exactly: "M1P1" in upper case and "AterrizajeOK" report nothing.
		Assert.Equal("", p.Hacer());
	}

	[Fact]
	public void Los_aterrizajes_reportan_el_escalon_alcanzado()
	{
		using var p = new Partida();
		p.Jugar("intro", "frames 1");
		// Pairs of stored landings and the tier expected. The tiers start at 1, 10 and 50, and 0
		// reports nothing.
		foreach (var (aterrizajes, logro) in new[] { (0, null), (1, "LANDING_1"), (9, "LANDING_1"), (10, "LANDING_10"), (49, "LANDING_10"), (50, "LANDING_50") })
		{
			PlayerPrefs.SetInt("AterrizajesOK", aterrizajes);
			GPGMio.GPGLogro("Aterrizaje");
			Assert.Equal(logro == null ? "" : "achievement YOUR_ACHIEVEMENT_ID_" + logro + " 100\n", p.Hacer());
		}
	}

	[Fact]
	public void Cada_nivel_y_survival_reportan_a_su_tabla_y_otra_clave_nada()
	{
		using var p = new Partida();
		p.Jugar("intro", "frames 1");
		foreach (var clave in Niveles)
		{
			GPGMio.GPGTiempo(clave, 1234);
			Assert.Equal("score YOUR_LEADERBOARD_ID_" + clave.ToUpper() + " 1234\n", p.Hacer());
		}
		GPGMio.GPGTiempo("mSurvival", 30);
		// The survival key maps to the SURVIVAL board, and a world key or an unknown key reports
		// nothing.
		Assert.Contains("score YOUR_LEADERBOARD_ID_SURVIVAL 30", p.Hacer());
		GPGMio.GPGTiempo("m1", 30);
		GPGMio.GPGTiempo("nulo", 30);
		Assert.Equal("", p.Hacer());
	}

	[Fact]
	public void Se_muestran_los_logros_y_las_tablas_guardados()
	{
		using var p = new Partida();
		p.Jugar("intro", "frames 1");
		GPGMio.GPGLogro("m2");
		GPGMio.GPGTiempo("mSurvival", 40);
		GPGMio.GPGTiempo("mSurvival", 20);
		p.Hacer();
		GPGMio.GPGMuestraLogros();
		// The listing holds only achievements reported since sign-in.
		Assert.Equal("achievements:\n  YOUR_ACHIEVEMENT_ID_M2 100\n", p.Hacer());
		GPGMio.GPGMuestraTiempos("m1p1");
		// A board with no score prints nothing.
		Assert.Equal("", p.Hacer());
		GPGMio.GPGMuestraTiempos("nulo");
		// The survival board keeps 40 over the later, lower 20.
		Assert.Equal("leaderboards:\n  YOUR_LEADERBOARD_ID_SURVIVAL 40\n", p.Hacer());
	}
}
