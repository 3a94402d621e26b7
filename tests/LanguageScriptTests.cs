/*
 * Checks LanguageScript against a language file and a temporary config file. The static
 * constructor writes _deutsch/in_game.txt under Resources beside the test binary. Starten sets the
 * language in PlayerPrefs before Awake, so the deutsch tests read that file, and PlayerPrefs stays
 * shared in memory for the whole run.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, since PlayerPrefs is shared.
public class LanguageScriptTests {
	static LanguageScriptTests() {
		var ordner = Path.Combine(AppContext.BaseDirectory, "Resources", "_deutsch");
		Directory.CreateDirectory(ordner);
		// Holds a first line the tests expect to be ignored, a line without separator, a CRLF
		// ending and a repeated key.
		File.WriteAllText(Path.Combine(ordner, "in_game.txt"), "x;y\nohne trenner\nende;Beenden\r\nstart;Los\nstart;Anders\n");
	}

	private static LanguageScript Starten(string sprache) {
		PlayerPrefs.SetString("language", sprache);
		var skript = new LanguageScript();
		skript.Awake();
		return skript;
	}

	[Fact]
	public void AwakeLaedtDieGespeicherteSpracheOderEnglisch() {
		Assert.Equal("Quit", Starten(string.Empty)._LANG("ende"));
		Assert.Equal("englisch", PlayerPrefs.GetString("language"));

		var skript = Starten("deutsch");
		Assert.Equal("Beenden", skript._LANG("ende"));
		Assert.Equal(string.Empty, skript._LANG("x"));
		Assert.Equal("deutsch", PlayerPrefs.GetString("language"));
	}

	[Fact]
	public void LangGibtDenErstenTrefferOderLeer() {
		var skript = Starten("deutsch");
		Assert.Equal("Los", skript._LANG("start"));
		Assert.Equal(string.Empty, skript._LANG("fehlt"));
	}

	[Fact]
	public void GetConfigGibtDenErstenWertOderLeer() {
		var datei = Path.GetTempFileName();
		File.WriteAllText(datei, "volume;80\nvolume;10\n");
		var skript = new LanguageScript();
		Assert.Equal("80", skript.GetConfig(datei, "volume"));
		Assert.Equal(string.Empty, skript.GetConfig(datei, "musik"));
		Assert.Equal(string.Empty, skript.GetConfig(datei + ".fehlt", "volume"));

		File.WriteAllText(datei, "volume\n");
		skript.GetConfig(datei, "volume");
		// Exclusive opening throws if GetConfig left the file open after reading a line without
		// separator.
		File.Open(datei, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
	}
}
