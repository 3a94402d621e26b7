/*
 * Loads one language's key;translation pairs from a Resources text asset into parallel arrays and
 * answers lookups by key. Awake reads the saved language from PlayerPrefs, falls back to
 * "englisch" when none is stored, loads that table and saves the choice back. GetConfig separately
 * reads a value by key from a semicolon-separated file on disk.
 */
using UnityEngine;
using System.IO;
using System;


[System.Serializable]
public class LanguageScript : MonoBehaviour {
	private string sel_language;
	
	private string lang_pfad;
	private bool lang_menue;
	
	private string[] lang_variable;
	private string[] lang_uebersetzung;
	private int lang_anzahl;

	public LanguageScript() {
		lang_menue = true;
		// Slot 0 is never filled: entries occupy 1..lang_anzahl, so 999 entries fit.
		lang_variable = new string[1000];
		lang_uebersetzung = new string[1000];
		lang_anzahl = 0;
	}

	public void Awake () {
		sel_language = PlayerPrefs.GetString("language");
	
		if (sel_language == string.Empty) // System hat noch keine Sprache gespeichert
		{
			sel_language = "englisch"; // Sprache auf Englisch setzen
			Debug.Log("Sprache nicht gefunden ... englisch als Standard");
		}
		if (!lang_menue) sel_language="englisch";
		
        lang_pfad = "_" + sel_language;
		Debug.Log("language: " + sel_language);

		GetLanguage();
		
		// Saving here means a fallback language is remembered for the next start.
		PlayerPrefs.SetString("language", sel_language); // Sprache im Speicher sichern
	}

	/// <summary>
	/// Scans entries in file order, so the first line with a duplicate key wins. An unknown key
	/// yields an empty string.
	/// </summary>
	public string _LANG(string was) {
		var antwort = string.Empty;
		
		for (var a = 1; a <= lang_anzahl; a++) {
			if (lang_variable[a] == was) {
				antwort = lang_uebersetzung[a];
				break;
			}
		}
		return antwort;
	}
	
	public void GetLanguage () {
		lang_anzahl = 0;
		// For "englisch" this loads "_englisch/in_game".
		var wo = lang_pfad + "/in_game";
		Debug.Log("GetLangauge() " + wo);
		
		var ressourcen = (TextAsset) Resources.Load(wo);
		var zeile = ressourcen.text.Split('\n');
		for (var a = 0; a < zeile.Length; a++) {
			// Lines of three characters or fewer, such as blank ones, and lines without ';' are skipped.
			if (zeile[a].Length > 3 && zeile[a].Contains(";")) {
				// Only the first two fields are kept, so text after a second ';' is dropped.
				var attribut = zeile[a].Split(';');
				lang_anzahl ++;
				lang_variable[lang_anzahl] = attribut[0];
				lang_uebersetzung[lang_anzahl] = attribut[1];
				lang_uebersetzung[lang_anzahl] = lang_uebersetzung[lang_anzahl].Replace("\r", string.Empty);
				lang_uebersetzung[lang_anzahl] = lang_uebersetzung[lang_anzahl].Replace("\n", string.Empty);
			}
		}
	}

	/// <summary>
	/// Stops at the first line whose first field equals was and returns its second field. Errors
	/// such as a missing file are logged and yield an empty string.
	/// </summary>
	public string GetConfig(string wo, string was) {
		try { 
			using var eindatei = new StreamReader(wo);
			var erg = string.Empty;
			var line = eindatei.ReadLine();
			while ((line != null) && (erg == string.Empty)) {
				var attribut = line.Split(';');
				if (attribut[0] == was) erg = attribut[1];
				line = eindatei.ReadLine();
			}
			eindatei.Close();
			return erg;
	    } catch (Exception) {
	    	Debug.Log("Konnte Datei " + wo + " nicht lesen!");
	    	return string.Empty;
	    }    
	}

	public void Main () {
	}
}
