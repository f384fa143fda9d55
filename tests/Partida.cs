// Plays the example's scenes and commands as a player does, each test from empty PlayerPrefs kept in a temporary file.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Partida : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
	readonly StringWriter salida = new StringWriter();
	Juego juego;

	public Partida() => Motor.Salida = salida;

	// A new start of the game at the scene, then the commands; returns what they printed.
	public string Jugar(string escena, params string[] comandos)
	{
		salida.GetStringBuilder().Clear();
		juego = new Juego(escena, prefs);
		return Hacer(comandos);
	}

	public string Hacer(params string[] comandos)
	{
		int desde = salida.GetStringBuilder().Length;
		foreach (var c in comandos) juego.Ejecutar(c);
		return salida.ToString().Substring(desde);
	}

	public static T De<T>(string objeto) => GameObject.Find(objeto).GetComponent<T>();

	public static float Alfa(string objeto) => De<Renderer>(objeto).material.color.a;

	public void Dispose() => File.Delete(prefs);
}
