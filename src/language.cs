/*
 * Holds the interface text as two-dimensional string tables. The first index picks the language
 * row, which Menue sets to 0 for English and 1 for German. The second index picks the entry. Menue
 * and PauseMenu read entries as table[lang_select, n]. Each table's column count must match the
 * highest index they use: main_menue has 5, options 6, credits 7, basics 1, level_select 1 and
 * pause 4.
 */
using UnityEngine;

public class language : MonoBehaviour {

    public string[,] main_menue = new string[,]{ { "New Game", "Level selection", "Options", "Credits", "Exit" }, { "Neues Spiel", "Levelauswahl", "Optionen", "Credits", "Beenden" } };
    public string[,] options = new string[,] { { "Options", "Walk speed", "View speed", "Fog", "Minimap(Easy)", "Language" }, { "Optionen", "Laufgeschwindigkeit", "Drehgeschwindigkeit", "Nebel", "Minimap(Leicht):", "Sprache" } };
    /// <summary>
    /// Menue draws entry 6 as a heading above entries 3 to 5, so the column order here does not
    /// match the display order.
    /// </summary>
    public string[,] credits = new string[,] { { "Credits", "Lead Programmer: Alex Sample", "Programmer & Designer: Jordan Example", "Textures: Robin 'Brush' Doe", "Music: incompetech.com & Kai Tunes - Lost In The Dark", "Soundeffects: soundbible.com", "Materials" }, { "Credits", "Lead Programmer: Alex Sample", "Programmer & Designer: Jordan Example", "Texturen: Robin 'Brush' Doe", "Musik: incompetech.com & Kai Tunes - Lost In The Dark", "Soundeffekte: soundbible.com", "Material" } };
    public string[,] basics = new string[,] { { "Back" }, { "Zurück" } };
    public string[,] level_select = new string[,] { { "Random Level" }, { "Zufalls Level" } };
    public string[,] pause = new string[,] { { "Resume", "Options", "Main Menue", "Quit" }, { "Fortsetzen", "Optionen", "Hauptmenü", "Beenden" } };

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
