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

	// Runs the commands; returns what was printed since the last call.
	public string Hacer(params string[] comandos)
	{
		foreach (var c in comandos) juego.Ejecutar(c);
		var texto = salida.ToString().Replace("\r", "");
		salida.GetStringBuilder().Clear();
		return texto;
	}

	public static T De<T>(string objeto) => GameObject.Find(objeto).GetComponent<T>();

	public static float Alfa(string objeto) => De<Renderer>(objeto).material.color.a;

	public void Dispose() => File.Delete(prefs);
}
