/*
 * Reports the player's results to Unity's Social API and opens its built-in achievement and
 * leaderboard screens. Callers identify a level or mode with a short key string such as "m1p3",
 * "m2" or "mSurvival". GPGLogro maps that key to an achievement id and GPGTiempo maps it to a
 * leaderboard id, each through an exact-match chain of string comparisons. Sign-in is started once
 * from Start, and every other entry point is static, so it can be called from any script without
 * holding a reference to the component.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Only Start needs an instance in a scene. The ids and report methods are static and shared by
/// every caller.
/// </summary>
public class GPGMio : MonoBehaviour {


/// <summary>
/// Achievement ids, indexed by map and level: Logro11 belongs to key "m1p1" and Logro110 to
/// "m1p10". They are public and static, so they can be reassigned at runtime before a report is
/// made.
/// </summary>
public static string Logro11 = "YOUR_ACHIEVEMENT_ID_M1P1";
public static string Logro12 = "YOUR_ACHIEVEMENT_ID_M1P2";
public static string Logro13 = "YOUR_ACHIEVEMENT_ID_M1P3";
public static string Logro14 = "YOUR_ACHIEVEMENT_ID_M1P4";
public static string Logro15 = "YOUR_ACHIEVEMENT_ID_M1P5";
public static string Logro16 = "YOUR_ACHIEVEMENT_ID_M1P6";
public static string Logro17 = "YOUR_ACHIEVEMENT_ID_M1P7";
public static string Logro18 = "YOUR_ACHIEVEMENT_ID_M1P8";
public static string Logro19 = "YOUR_ACHIEVEMENT_ID_M1P9";
public static string Logro110 = "YOUR_ACHIEVEMENT_ID_M1P10";
/// <summary>
/// Map-wide achievement, reported only when a caller passes the bare key "m1". Nothing here derives
/// it from the ten level achievements.
/// </summary>
public static string Logro1 = "YOUR_ACHIEVEMENT_ID_M1";
public static string Logro21 = "YOUR_ACHIEVEMENT_ID_M2P1";
public static string Logro22 = "YOUR_ACHIEVEMENT_ID_M2P2";
public static string Logro23 = "YOUR_ACHIEVEMENT_ID_M2P3";
public static string Logro24 = "YOUR_ACHIEVEMENT_ID_M2P4";
public static string Logro25 = "YOUR_ACHIEVEMENT_ID_M2P5";
public static string Logro26 = "YOUR_ACHIEVEMENT_ID_M2P6";
public static string Logro27 = "YOUR_ACHIEVEMENT_ID_M2P7";
public static string Logro28 = "YOUR_ACHIEVEMENT_ID_M2P8";
public static string Logro29 = "YOUR_ACHIEVEMENT_ID_M2P9";
public static string Logro210 = "YOUR_ACHIEVEMENT_ID_M2P10";
public static string Logro2 = "YOUR_ACHIEVEMENT_ID_M2";
/// <summary>
/// Landing tiers. GPGLogro chooses among them by the stored "AterrizajesOK" count, not by the key
/// alone.
/// </summary>
public static string LogroAterrizaje1 = "YOUR_ACHIEVEMENT_ID_LANDING_1";
public static string LogroAterrizaje10 = "YOUR_ACHIEVEMENT_ID_LANDING_10";
public static string LogroAterrizaje50 = "YOUR_ACHIEVEMENT_ID_LANDING_50";

/// <summary>
/// Leaderboard ids, one per level key, used by GPGTiempo. There are no boards for the bare map keys
/// "m1" and "m2". LeaderSurvival is reached only through the key "mSurvival".
/// </summary>
public static string Leader11 = "YOUR_LEADERBOARD_ID_M1P1";
public static string Leader12 = "YOUR_LEADERBOARD_ID_M1P2";
public static string Leader13 = "YOUR_LEADERBOARD_ID_M1P3";
public static string Leader14 = "YOUR_LEADERBOARD_ID_M1P4";
public static string Leader15 = "YOUR_LEADERBOARD_ID_M1P5";
public static string Leader16 = "YOUR_LEADERBOARD_ID_M1P6";
public static string Leader17 = "YOUR_LEADERBOARD_ID_M1P7";
public static string Leader18 = "YOUR_LEADERBOARD_ID_M1P8";
public static string Leader19 = "YOUR_LEADERBOARD_ID_M1P9";
public static string Leader110 = "YOUR_LEADERBOARD_ID_M1P10";
public static string Leader21 = "YOUR_LEADERBOARD_ID_M2P1";
public static string Leader22 = "YOUR_LEADERBOARD_ID_M2P2";
public static string Leader23 = "YOUR_LEADERBOARD_ID_M2P3";
public static string Leader24 = "YOUR_LEADERBOARD_ID_M2P4";
public static string Leader25 = "YOUR_LEADERBOARD_ID_M2P5";
public static string Leader26 = "YOUR_LEADERBOARD_ID_M2P6";
public static string Leader27 = "YOUR_LEADERBOARD_ID_M2P7";
public static string Leader28 = "YOUR_LEADERBOARD_ID_M2P8";
public static string Leader29 = "YOUR_LEADERBOARD_ID_M2P9";
public static string Leader210 = "YOUR_LEADERBOARD_ID_M2P10";
public static string LeaderSurvival = "YOUR_LEADERBOARD_ID_SURVIVAL";


// Use this for initialization
	void Start () {
		// This runs once when the object holding this component starts, so sign-in begins as soon
		// as that scene loads.
		GPGSignIn ();
	}
	
	// Update is called once per frame
	void Update () {

	}

	public static void GPGActivate() {
	}

    public static void GPGSignIn ()
    {
        // The outcome is delivered later through the callback rather than returned, so GPGSignIn
        // returns before authentication has finished.
        Social.localUser.Authenticate ((bool success) => {
			
			if (success) 
			{
			}
		});	
    }

	public static void GPGSignOut ()
    {
		
	}

	/// <summary>
	/// Marks one achievement as fully earned for the given key. The comparisons are exact and
	/// case-sensitive, so "M1P1", "mSurvival" or any other unlisted key reports nothing. Calling
	/// again with the same key repeats the same full-progress report.
	/// </summary>
	public static void GPGLogro (string pantalla) {
		if (pantalla == "m1p1") {
			// A progress of 100 is the top of the Social API's 0 to 100 scale, so each achievement
			// is reported as complete in a single step rather than built up gradually.
			Social.ReportProgress (Logro11, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});	
		} else if (pantalla == "m1p2") {
			Social.ReportProgress (Logro12, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m1p3") {
			Social.ReportProgress (Logro13, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m1p4") {
			Social.ReportProgress (Logro14, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m1p5") {
			Social.ReportProgress (Logro15, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m1p6") {
			Social.ReportProgress (Logro16, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m1p7") {
			Social.ReportProgress (Logro17, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m1p8") {
			Social.ReportProgress (Logro18, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m1p9") {
			Social.ReportProgress (Logro19, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m1p10") {
			Social.ReportProgress (Logro110, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m2p1") {
			Social.ReportProgress (Logro21, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m2p2") {
			Social.ReportProgress (Logro22, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m2p3") {
			Social.ReportProgress (Logro23, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m2p4") {
			Social.ReportProgress (Logro24, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m2p5") {
			Social.ReportProgress (Logro25, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m2p6") {
			Social.ReportProgress (Logro26, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m2p7") {
			Social.ReportProgress (Logro27, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m2p8") {
			Social.ReportProgress (Logro28, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m2p9") {
			Social.ReportProgress (Logro29, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m2p10") {
			Social.ReportProgress (Logro210, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m1") {
			// The map-wide keys are checked after all twenty level keys. Because every comparison
			// is exact, this order does not change which branch matches.
			Social.ReportProgress (Logro1, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "m2") {
			Social.ReportProgress (Logro2, 100f, (bool success) => {
				if (success) { // reporte satisfactorio
				}
			});
		} else if (pantalla == "Aterrizaje") {
			// Only the highest tier whose threshold is reached gets reported on a call, so a count
			// of 60 reports only the fifty tier. The lower tiers are not reported from that call.
			// Each tier counts from its own number, so a stored count of exactly 50 reports the
			// fifty tier and a count of 1 the first one.
			if (PlayerPrefs.GetInt ("AterrizajesOK", 0) >= 50) {
			// The id reported here stays the same whatever the exact count from 50 on is.
			Social.ReportProgress (LogroAterrizaje50, 100f, (bool success) => {
					if (success) { // reporte satisfactorio
					}
				});
			} else if (PlayerPrefs.GetInt ("AterrizajesOK", 0) >= 10) {
				// A count from 10 through 49 lands here. For example, a count of 25 reports only
				// the ten-landing achievement.
				Social.ReportProgress (LogroAterrizaje10, 100f, (bool success) => {
					if (success) { // reporte satisfactorio
					}
				});
			} else if (PlayerPrefs.GetInt ("AterrizajesOK", 0) >= 1) {
				// A count from 1 through 9 reports the first-landing achievement, so a count of 7
				// reports only that tier. A missing key reads as the default 0, as does any count
				// below 1, and then none of the three tiers is reported.
				Social.ReportProgress (LogroAterrizaje1, 100f, (bool success) => {
					if (success) { // reporte satisfactorio
					}
				});
			}
		}

	}
	/// <summary>
	/// Submits a score to the leaderboard that matches the key, using the same exact-match chain as
	/// GPGLogro. An unknown key, including the bare "m1" or "m2", sends nothing.
	/// </summary>
	public static void GPGTiempo (string pantalla, long tiempo) {
		
		if (pantalla == "m1p1") {
			// tiempo goes to the board unchanged as a long. For example, key "m1p1" with tiempo
			// 4520 submits 4520 to Leader11. Any conversion from a measured time has to happen
			// before the call.
			Social.ReportScore (tiempo, Leader11, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		} else if (pantalla == "m1p2") {
			Social.ReportScore (tiempo, Leader12, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		} else if (pantalla == "m1p3") {
			Social.ReportScore (tiempo, Leader13, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		} else if (pantalla == "m1p4") {
			Social.ReportScore (tiempo, Leader14, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		} else if (pantalla == "m1p5") {
			Social.ReportScore (tiempo, Leader15, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		}else if (pantalla == "m1p6") {
			Social.ReportScore (tiempo, Leader16, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		}else if (pantalla == "m1p7") {
			Social.ReportScore (tiempo, Leader17, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		}else if (pantalla == "m1p8") {
			Social.ReportScore (tiempo, Leader18, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		}else if (pantalla == "m1p9") {
			Social.ReportScore (tiempo, Leader19, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		}else if (pantalla == "m1p10") {
			Social.ReportScore (tiempo, Leader110, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		}else if (pantalla == "m2p1") {
			Social.ReportScore (tiempo, Leader21, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		}else if (pantalla == "m2p2") {
			Social.ReportScore (tiempo, Leader22, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		}else if (pantalla == "m2p3") {
			Social.ReportScore (tiempo, Leader23, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		}else if (pantalla == "m2p4") {
			Social.ReportScore (tiempo, Leader24, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		}else if (pantalla == "m2p5") {
			Social.ReportScore (tiempo, Leader25, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		}else if (pantalla == "m2p6") {
			Social.ReportScore (tiempo, Leader26, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		}else if (pantalla == "m2p7") {
			Social.ReportScore (tiempo, Leader27, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		}else if (pantalla == "m2p8") {
			Social.ReportScore (tiempo, Leader28, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		}else if (pantalla == "m2p9") {
			Social.ReportScore (tiempo, Leader29, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		}else if (pantalla == "m2p10") {
			Social.ReportScore (tiempo, Leader210, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		}else if (pantalla == "mSurvival") {
			// This is the only place the survival board is used. GPGLogro has no survival branch.
			Social.ReportScore (tiempo, LeaderSurvival, (bool success) => {
				if (success) { // reporte satisfactorio
				} else { // reporte insatisfactorio
				}
			});
		}
	}

    /// <summary>
    /// Opens the platform's achievements screen. It takes no key, so it always shows the whole list
    /// rather than a single achievement.
    /// </summary>
    public static void GPGMuestraLogros ()
    {
		Social.ShowAchievementsUI ();
    }

	/// <summary>
	/// Only the key "nulo" opens anything. Every level key, and any other value, returns without
	/// showing a screen.
	/// </summary>
	public static void GPGMuestraTiempos (string pantalla)
    {
		if (pantalla == "nulo") {
			// Opens the general leaderboard screen without selecting a particular board.
			Social.ShowLeaderboardUI ();
		}
    }
}
