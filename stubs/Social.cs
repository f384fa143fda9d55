// Stand-in of Unity's Social API with a local platform of one local user; Play Games is not here.
// Reports before sign-in are refused and kept nowhere; after it, each achievement keeps its percent and each board its best (highest) score.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	/// <summary>
	/// Unity's ILocalUser also has the user's name, id, friends and more; this stub has only
	/// sign-in.
	/// </summary>
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public class UsuarioLocal : ILocalUser
	{
		public bool authenticated { get; private set; }

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			Motor.Salida.WriteLine("signed in");
			callback(true);
		}
	}
}

namespace UnityEngine
{
	public static class Social
	{
		public static ILocalUser localUser { get; private set; } = new UsuarioLocal();
		static readonly SortedDictionary<string, double> logros = new SortedDictionary<string, double>(StringComparer.Ordinal);
		static readonly SortedDictionary<string, long> tablas = new SortedDictionary<string, long>(StringComparer.Ordinal);

		/// <summary>
		/// Not in Unity: Motor.Iniciar calls it, so each start signs out and forgets every report.
		/// </summary>
		internal static void Reiniciar()
		{
			localUser = new UsuarioLocal();
			logros.Clear();
			tablas.Clear();
		}

		static bool Aceptado(string id)
		{
			if (!localUser.authenticated) Motor.Salida.WriteLine("refused " + id);
			return localUser.authenticated;
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (Aceptado(achievementID))
			{
				logros[achievementID] = Math.Max(progress, logros.GetValueOrDefault(achievementID));
				Motor.Salida.WriteLine("achievement " + achievementID + " " + progress);
			}
			callback(localUser.authenticated);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (Aceptado(board))
			{
				tablas[board] = tablas.TryGetValue(board, out var mejor) ? Math.Max(mejor, score) : score;
				Motor.Salida.WriteLine("score " + board + " " + score);
			}
			callback(localUser.authenticated);
		}

		public static void ShowAchievementsUI()
		{
			Motor.Salida.WriteLine("achievements:");
			foreach (var l in logros) Motor.Salida.WriteLine("  " + l.Key + " " + l.Value);
		}

		public static void ShowLeaderboardUI()
		{
			Motor.Salida.WriteLine("leaderboards:");
			foreach (var t in tablas) Motor.Salida.WriteLine("  " + t.Key + " " + t.Value);
		}
	}
}
