// The game's start: `dotnet run --project example [-- SCENE]` starts at intro, or at SCENE,
// and reads one command a line until the input ends or says quit. PlayerPrefs.txt in the working folder keeps the saved prefs.
var juego = new Juego(args.Length > 0 ? args[0] : "intro", "PlayerPrefs.txt");
for (string linea; (linea = System.Console.ReadLine()) != null && linea.Trim() != "quit";)
	juego.Ejecutar(linea);
