/*
 * Holds the game's text tables as string arrays, plus one int array, on a Unity component. The
 * constructor gives each array a fixed length, and Start caches the mainScript on the same
 * GameObject. Unity sets serialized fields after construction, so values saved in the scene or
 * prefab can replace these default arrays.
 */
using System;
using UnityEngine;



[Serializable]
public partial class textScript : MonoBehaviour
{
	[HideInInspector]
	public string[] text;

	private mainScript mS_;

	public string[] hints;

	public string[] rooms;

	public string[] roomHints;

	public string[] objects;

	public string[] objectHints;

	public string[] themen;

	public string[] genres;

	public string[] hints_genres;

	public string[] features;

	public string[] hints_features;

	public string[] lizenz;

	public string[] kopierschutz;

	public string[] @event;

	public string[] freischaltung_Title;

	public string[] freischaltung_Short;

	public string[] freischaltung_Text;

	public string[] bewertung_Grafik;

	public string[] bewertung_Sound;

	public string[] bewertung_Steuerung;

	public string[] bewertung_Gesamt;

	public string[] ups;

	public string[] auftragsarbeit;

	public string[] land;

	public string[] sprache;

	public string[] games;

	public string[] widgets;

	public string[] fanAktion;

	public string[] immobilie;

	public string[] credits;

	public string[] training;

	public string[] marketing;

	public string[] mitarbeiterHinweis;

	public string[] gameHinweis;

	public string[] gameTyp;

	[HideInInspector]
	public int[] gamesNr;

	/// <summary>
	/// Each array starts with null entries at the length set here. Code that indexes these arrays
	/// must stay below these lengths, or an IndexOutOfRangeException is thrown.
	/// </summary>
	public textScript()
	{
		text = new string[500];
		hints = new string[100];
		rooms = new string[100];
		roomHints = new string[100];
		objects = new string[100];
		objectHints = new string[100];
		themen = new string[100];
		genres = new string[100];
		hints_genres = new string[100];
		// features and hints_features both have 41 slots, so an index that is valid in one is
		// valid in the other.
		features = new string[41];
		hints_features = new string[41];
		lizenz = new string[100];
		kopierschutz = new string[20];
		@event = new string[500];
		freischaltung_Title = new string[30];
		freischaltung_Short = new string[30];
		freischaltung_Text = new string[30];
		// The four bewertung arrays each have 9 slots, so indexes 0 to 8 are valid.
		bewertung_Grafik = new string[9];
		bewertung_Sound = new string[9];
		bewertung_Steuerung = new string[9];
		bewertung_Gesamt = new string[9];
		ups = new string[20];
		auftragsarbeit = new string[20];
		land = new string[20];
		sprache = new string[20];
		// games has 2500 slots but gamesNr only 1000, so an index above 999 is valid in games but
		// not in gamesNr.
		games = new string[2500];
		widgets = new string[10];
		fanAktion = new string[20];
		immobilie = new string[20];
		credits = new string[300];
		training = new string[50];
		marketing = new string[10];
		mitarbeiterHinweis = new string[30];
		gameHinweis = new string[30];
		gameTyp = new string[10];
		gamesNr = new int[1000];
	}

	public void Start()
	{
		// mS_ stays null until Start runs, and stays null after it if no mainScript is on this
		// GameObject.
		mS_ = GetComponent(typeof(mainScript)) as mainScript;
	}
}
