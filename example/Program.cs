// Does the engine's part: creates the script, calls Awake, then asks it for the texts named on the command line.
var script = new LanguageScript();
script.Awake();
for (var a = 0; a < args.Length; a++) {
	if (args[a] == "-config") {
		System.Console.WriteLine(script.GetConfig(args[a + 1], args[a + 2]));
		a += 2;
	} else {
		System.Console.WriteLine(args[a] + ": " + script._LANG(args[a]));
	}
}
