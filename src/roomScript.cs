/*
 * Manages one room on the office grid. It writes the room's cells into mS_.mapArray and builds
 * ground, wall, corner and door prefabs for it, or a preview set while the room is still being
 * dragged out. It removes all of these again when the room is torn down. Each frame Update
 * projects the room centre to the screen, recomputes lagerplatz or serverkapazitaet for typ 11 and
 * 9, and re-resolves the GAME_, AFORSCHUNG_, ENGINE_, AUFTRAG_, FANAKTION_, TRAINING_ and
 * MARKETING_ objects named by its ID fields. RenderGUI, which Unity does not call by itself, uses
 * that cached screen position to draw the room's desk strip, a status panel and, while showOptions
 * is on, a per-typ button menu whose buttons mostly set mS_.menuState and pass this room's ID or
 * gameObject to other scripts. Nothing is drawn until CreateRoom has set placed.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// Component attached to every room object. Rooms carry the "Room" tag, which CloseAllOptions
/// relies on to reach every instance.
/// </summary>
[System.Serializable]
public class roomScript : MonoBehaviour
{
	/// <summary>
	/// True while this room's option menu is open. CloseAllOptions clears it on every room before
	/// one opens, so at most one menu is open at a time, and RenderGUI forces it off whenever
	/// mS_.menuState is not 0.
	/// </summary>
	private bool showOptions;
	public GameObject prefabGroundUnwalkable;
	/// <summary>
	/// prefabGround, prefabWallNormal, prefabWallEcke and prefabDoor_End build the placed room in
	/// CreateRoom. The _Vorschau set is used by CreateRoomVorschau for a free footprint and the
	/// _Fail set for a blocked or too small one.
	/// </summary>
	public GameObject prefabGround;
	public GameObject prefabWallNormal;
	public GameObject prefabWallEcke;
	public GameObject prefabDoor_End;
	public GameObject prefabGround_Vorschau;
	public GameObject prefabWallNormal_Vorschau;
	public GameObject prefabWallEcke_Vorschau;
	public GameObject prefabGround_Fail;
	public GameObject prefabWallNormal_Fail;
	public GameObject prefabWallEcke_Fail;
	/// <summary>
	/// Cached GAME_ object for workID. Update finds it by name when it is null and drops it when
	/// its name or gS_.ID no longer matches workID.
	/// </summary>
	public GameObject game;
	[System.NonSerialized]
	public gameScript gS_;
	public GameObject forschung;
	[System.NonSerialized]
	public aktiveForschungScript afS_;
	/// <summary>
	/// Number of Character objects whose characterScript.roomID equals ID, as last counted by
	/// GetAnzahlWorker. RenderArbeitsplaetze overlays the occupied texture on that many desks,
	/// counted from the first desk.
	/// </summary>
	[HideInInspector]
	public int amountWorkers;
	public GameObject engine;
	[System.NonSerialized]
	public engineScript eS_;
	public GameObject auftrag;
	[System.NonSerialized]
	public auftragScript aS_;
	[System.NonSerialized]
	private mainScript mS_;
	[System.NonSerialized]
	private textScript tS_;
	[System.NonSerialized]
	private buildRoomScript brS_;
	/// <summary>
	/// CreateNewRoom draws it from 2 to 9999998. It is also the value written into interior map
	/// cells, so SetWalls can only tell interior from border (1) and outside (0) while ID is
	/// neither of those.
	/// </summary>
	[System.NonSerialized]
	public int ID;
	/// <summary>
	/// GAME_ object referenced by produktionID, resolved in the last branch of Update's lookup
	/// chain.
	/// </summary>
	public GameObject produktion_game;
	[System.NonSerialized]
	public gameScript pgS_;
	[System.NonSerialized]
	public bool placed;
	/// <summary>
	/// produktionsMenge and produziert feed the progress bar and the "done / total" label in
	/// GUI_WorkProduktion.
	/// </summary>
	[System.NonSerialized]
	public int produktionsMenge;
	[System.NonSerialized]
	public int produziert;
	/// <summary>
	/// Recomputed every frame by CalcLagerplatz for typ 11 rooms; lagerplatzVerbraucht is only
	/// displayed here.
	/// </summary>
	[System.NonSerialized]
	public int lagerplatz;
	[System.NonSerialized]
	public int lagerplatzVerbraucht;
	public GameObject fanaktion;
	[System.NonSerialized]
	public fanaktionScript faS_;
	public GameObject training;
	[System.NonSerialized]
	public aktivTrainingScript atS_;
	public GameObject marketing;
	[System.NonSerialized]
	public aktivMarketingScript amS_;
	/// <summary>
	/// Recomputed every frame by CalcServerkapazitaet for typ 9 rooms; serverVerbraucht is only
	/// displayed here.
	/// </summary>
	public int serverkapazitaet;
	public int serverVerbraucht;
	/// <summary>
	/// -1 while this room is not hosting. GUI_Serverraum_Options switches its hosting button and
	/// hides its other buttons depending on this value.
	/// </summary>
	public int serverID = -1;
	/// <summary>
	/// Toggled from the server options menu. While true, GUI_WorkServerraum shows an empty bar and
	/// only the capacity.
	/// </summary>
	public bool serverOffline;
	public GameObject host_game;
	[System.NonSerialized]
	public gameScript hgS_;
	/// <summary>
	/// -1 means nothing is linked. Every ID field below uses the same sentinel, and each names its
	/// object as a fixed prefix plus the number, which is how Update and the cancel buttons find
	/// it.
	/// </summary>
	[System.NonSerialized]
	public int workID = -1;
	[System.NonSerialized]
	public int engineID = -1;
	[System.NonSerialized]
	public int forschenID = -1;
	[System.NonSerialized]
	public int auftragID = -1;
	[System.NonSerialized]
	public int produktionID = -1;
	[System.NonSerialized]
	public int fanaktionID = -1;
	[System.NonSerialized]
	public int trainingID = -1;
	[System.NonSerialized]
	public int marketingID = -1;
	/// <summary>
	/// Selects the room's behaviour: which status panel, option menu and room icon RenderGUI uses,
	/// and whether desks, machines, lagerplatz or server capacity are tracked.
	/// </summary>
	[System.NonSerialized]
	public int typ = 1;
	/// <summary>
	/// Screen-space position of the room centre, refreshed in Update; z is the distance in front of
	/// the camera and is negative behind it.
	/// </summary>
	private Vector3 screenPos;
	private GameObject camera_;
	[System.NonSerialized]
	public UnityScript.Lang.Array objectScripts = new UnityScript.Lang.Array();
	/// <summary>
	/// Grid corner the room starts from. sizeX and sizeZ may be negative, meaning the room extends
	/// toward lower coordinates, and the covered range includes both ends.
	/// </summary>
	public int posX;
	public int posZ;
	public int sizeX;
	public int sizeZ = 1;
	/// <summary>
	/// Grid cell of the door. CreateRoom only marks the door when both values are above 0.
	/// </summary>
	public int doorX;
	public int doorZ;
	private int menuState;
	private Texture2D buttonTexture;
	private Texture2D buttonTexturePressed;
	/// <summary>
	/// Grows from 0 toward 1 while the menu is open. It scales the menu buttons through
	/// GetRectScale and the label font sizes.
	/// </summary>
	private float optionsScale;
	[HideInInspector]
	public float showGameplay;
	[HideInInspector]
	public float showGrafik;
	[HideInInspector]
	public float showSound;
	[HideInInspector]
	public float showTechnik;
	[HideInInspector]
	public float showBugs;
	/// <summary>
	/// Smoothed display copy of pgS_.lagerbestand.
	/// </summary>
	private float showLagerbestand;

	/// <summary>
	/// Caches the shared scripts on the object named Main, the camera and the two button textures.
	/// CreateRoom fetches mS_ again itself when it runs before Start has done so.
	/// </summary>
	public virtual void Start()
	{
		mS_ = (mainScript)GameObject.Find("Main").GetComponent( typeof( mainScript ) );
		brS_ = (buildRoomScript)GameObject.Find("Main").GetComponent( typeof( buildRoomScript ) );
		tS_ = (textScript)GameObject.Find("Main").GetComponent( typeof( textScript ) );
		camera_ = GameObject.Find("Camera");
		buttonTexture = mS_.bmpTextures[78];
		buttonTexturePressed = mS_.bmpTextures[79];
	}

	public virtual void Update()
	{
		// Centre of the room's footprint at floor height. For example, posX 10 with sizeX 4 gives
		// x = 12.
		Vector3 v = default(Vector3);
		v.x = posX + sizeX * 0.5f;
		v.y = 0;
		v.z = posZ + sizeZ * 0.5f;
		screenPos = camera_.GetComponent<Camera>().WorldToScreenPoint(v);
		// Eases optionsScale toward 1 by 20% per frame: 0.2, 0.36, 0.488, then 0.59. Option
		// labels, which need a scale above 0.5, therefore appear on the fourth frame. Closing the
		// menu snaps the scale back to 0.
		if (showOptions == true)
		{
			optionsScale = Mathf.Lerp(optionsScale, 1f, 0.2f);
		}
		else
		{
			optionsScale = 0;
		}
		// Storage and server totals are recomputed every frame, so added or removed furniture
		// shows up without an explicit update call.
		if (typ == 11)
		{
			CalcLagerplatz();
		}
		if (typ == 9)
		{
			CalcServerkapazitaet();
		}
		// Only the first of workID, forschenID, engineID, auftragID and fanaktionID that is set is
		// resolved in a frame. training, marketing and produktion are only reached when none of
		// those five is set. Any failed lookup returns early and skips the rest.
		if (workID > -1)
		{
			// Unity's bool conversion also treats a destroyed object as missing, so a removed
			// GAME_ object triggers a fresh Find. If that finds nothing, workID is reset to -1.
			if (!game)
			{
				game = GameObject.Find("GAME_" + workID.ToString());
				if (!game)
				{
					workID = -1;
					gS_ = null;
					return;
				}
				gS_ = (gameScript)game.GetComponent( typeof( gameScript ) );
			}
			// On a name or ID mismatch only the cached references are cleared and workID is kept,
			// so the next frame searches by name again.
			if (game && game.name != "GAME_" + workID.ToString())
			{
				game = null;
				gS_ = null;
			}
			else if (gS_ && gS_.ID != workID)
			{
				game = null;
				gS_ = null;
			}
		}
		else if (forschenID > -1)
		{
			// Same lookup as for workID, except that a name or ID mismatch also resets forschenID
			// to -1 and so unlinks the research. The engine, auftrag and fanaktion branches below
			// follow this pattern.
			if (!forschung)
			{
				forschung = GameObject.Find("AFORSCHUNG_" + forschenID.ToString());
				if (!forschung)
				{
					forschenID = -1;
					afS_ = null;
					return;
				}
				afS_ = (aktiveForschungScript)forschung.GetComponent( typeof( aktiveForschungScript ) );
			}
			if (forschung && forschung.name != "AFORSCHUNG_" + forschenID.ToString())
			{
				forschung = null;
				afS_ = null;
				forschenID = -1;
			}
			else if (afS_ && afS_.ID != forschenID)
			{
				forschung = null;
				afS_ = null;
				forschenID = -1;
			}
		}
		else if (engineID > -1)
		{
			if (!engine)
			{
				engine = GameObject.Find("ENGINE_" + engineID.ToString());
				if (!engine)
				{
					engineID = -1;
					eS_ = null;
					return;
				}
				eS_ = (engineScript)engine.GetComponent( typeof( engineScript ) );
			}
			if (engine && engine.name != "ENGINE_" + engineID.ToString())
			{
				engine = null;
				eS_ = null;
				engineID = -1;
			}
			else if (eS_ && eS_.ID != engineID)
			{
				engine = null;
				eS_ = null;
				engineID = -1;
			}
		}
		else if (auftragID > -1)
		{
			if (!auftrag)
			{
				auftrag = GameObject.Find("AUFTRAG_" + auftragID.ToString());
				if (!auftrag)
				{
					auftragID = -1;
					aS_ = null;
					return;
				}
				aS_ = (auftragScript)auftrag.GetComponent( typeof( auftragScript ) );
			}
			if (auftrag && auftrag.name != "AUFTRAG_" + auftragID.ToString())
			{
				auftrag = null;
				aS_ = null;
				auftragID = -1;
			}
			else if (aS_ && aS_.ID != auftragID)
			{
				auftrag = null;
				aS_ = null;
				auftragID = -1;
			}
		}
		else if (fanaktionID > -1)
		{
			if (!fanaktion)
			{
				fanaktion = GameObject.Find("FANAKTION_" + fanaktionID.ToString());
				if (!fanaktion)
				{
					fanaktionID = -1;
					faS_ = null;
					return;
				}
				faS_ = (fanaktionScript)fanaktion.GetComponent( typeof( fanaktionScript ) );
			}
			if (fanaktion && fanaktion.name != "FANAKTION_" + fanaktionID.ToString())
			{
				fanaktion = null;
				faS_ = null;
				fanaktionID = -1;
			}
			else if (faS_ && faS_.ID != fanaktionID)
			{
				fanaktion = null;
				faS_ = null;
				fanaktionID = -1;
			}
		}
		else
		{
			// training, marketing and produktion are checked one after another rather than as
			// alternatives. A failed lookup or a mismatch in one returns before the later ones are
			// resolved that frame.
			if (trainingID > -1)
			{
				if (!training)
				{
					training = GameObject.Find("TRAINING_" + trainingID.ToString());
					if (!training)
					{
						trainingID = -1;
						atS_ = null;
						return;
					}
					atS_ = (aktivTrainingScript)training.GetComponent( typeof( aktivTrainingScript ) );
				}
				if (training && training.name != "TRAINING_" + trainingID.ToString())
				{
					training = null;
					atS_ = null;
					trainingID = -1;
					return;
				}
				if (atS_ && atS_.ID != trainingID)
				{
					training = null;
					atS_ = null;
					trainingID = -1;
					return;
				}
			}
			if (marketingID > -1)
			{
				if (!marketing)
				{
					marketing = GameObject.Find("MARKETING_" + marketingID.ToString());
					if (!marketing)
					{
						marketingID = -1;
						amS_ = null;
						return;
					}
					amS_ = (aktivMarketingScript)marketing.GetComponent( typeof( aktivMarketingScript ) );
				}
				if (marketing && marketing.name != "MARKETING_" + marketingID.ToString())
				{
					marketing = null;
					amS_ = null;
					marketingID = -1;
					return;
				}
				if (amS_ && amS_.ID != marketingID)
				{
					marketing = null;
					amS_ = null;
					marketingID = -1;
					return;
				}
			}
			if (produktionID > -1)
			{
				// produktion_game is a GAME_ object, found by the same prefix as workID. A name
				// mismatch clears the references but keeps produktionID.
				if (!produktion_game)
				{
					produktion_game = GameObject.Find("GAME_" + produktionID.ToString());
					if (!produktion_game)
					{
						produktionID = -1;
						pgS_ = null;
						return;
					}
					pgS_ = (gameScript)produktion_game.GetComponent( typeof( gameScript ) );
				}
				if (produktion_game && produktion_game.name != "GAME_" + produktionID.ToString())
				{
					produktion_game = null;
					pgS_ = null;
				}
			}
		}
	}

	/// <summary>
	/// Sums capacity over the room's objects that have isLagerplatz set: typ 67 adds 20000, 70 adds
	/// 40000 and 74 adds 60000. For example, two of typ 67 and one of typ 74 give 100000. Objects
	/// of other typ values add nothing, and an empty list gives 0.
	/// </summary>
	public virtual void CalcLagerplatz()
	{
		int gesamtLP = 0;
		foreach (objectScript g in objectScripts)
		{
			if (g)
			{
				if (g.isLagerplatz == true && g.typ == 67)
				{
					gesamtLP += 20000;
				}
				if (g.isLagerplatz == true && g.typ == 70)
				{
					gesamtLP += 40000;
				}
				if (g.isLagerplatz == true && g.typ == 74)
				{
					gesamtLP += 60000;
				}
			}
		}
		if (lagerplatz != gesamtLP)
		{
			lagerplatz = gesamtLP;
		}
	}

	/// <summary>
	/// Sums capacity over the objects that have isServer set: typ 71 adds 10000, 72 adds 30000 and
	/// 73 adds 80000. For example, one 71 and two 72 give 70000.
	/// </summary>
	public virtual void CalcServerkapazitaet()
	{
		int gesamtKapazitaet = 0;
		foreach (objectScript g in objectScripts)
		{
			if (g)
			{
				if (g.isServer == true && g.typ == 71)
				{
					gesamtKapazitaet += 10000;
				}
				if (g.isServer == true && g.typ == 72)
				{
					gesamtKapazitaet += 30000;
				}
				if (g.isServer == true && g.typ == 73)
				{
					gesamtKapazitaet += 80000;
				}
			}
		}
		if (serverkapazitaet != gesamtKapazitaet)
		{
			serverkapazitaet = gesamtKapazitaet;
		}
	}

	/// <summary>
	/// Random.Range with int bounds excludes the upper bound, so ID falls in 2..9999998. The
	/// GameObject is renamed ROOM_ plus the ID. Uniqueness among rooms is not checked here.
	/// </summary>
	public virtual void CreateNewRoom()
	{
		ID = UnityEngine.Random.Range(2, 9999999);
		name = "ROOM_" + ID.ToString();
	}

	/// <summary>
	/// Must run inside OnGUI, since it issues GUI group and button calls. It draws in a 600 by 400
	/// group anchored at the room's screen position.
	/// </summary>
	public virtual void RenderGUI()
	{
		// Skips rooms behind the camera, where WorldToScreenPoint returns a negative z.
		if (!(screenPos.z >= 0))
		{
			return;
		}
		if (!placed)
		{
			return;
		}
		// Any open global menu hides the room overlay and closes this room's options.
		if (mS_.menuState != 0)
		{
			showOptions = false;
			return;
		}
		// GUI space counts y downward while screen space counts it upward, hence Screen.height
		// minus screenPos.y. The -300 and -250 offsets place the room centre at (300, 250) inside
		// the group.
		GUI.BeginGroup(new Rect(screenPos.x - 300, Screen.height - screenPos.y - 250, 600, 400));
		// Both strip methods check typ themselves, so calling both is harmless for every room.
		RenderArbeitsplaetze();
		RenderMaschinen();
		// Each case draws a thin vertical line, the typ's status panel unless mS_.invisInfos is
		// set, and the round menu button. A typ without a case, such as 8 or 10, gets none of
		// these but still receives the icon below.
		switch (typ)
		{
			case 0:
				mS_.RenderPic(new Rect(300, 130, 2, 110 * mS_.sideScale), mS_.bmpTextures[4]);
				if (!mS_.invisInfos)
				{
					GUI_WorkGame();
				}
				if (!mS_.invisInfos)
				{
					GUI_WorkEngine();
				}
				if (!mS_.invisInfos)
				{
					GUI_WorkAuftrag();
				}
				mS_.SetColor(new Color(1, 1, 1, mS_.sideScale));
				// The click counts only while mS_.menuState is still 0. Opening the menu first
				// closes every other room's menu; clicking again closes this one.
				if (mS_.ButtonBorder(new Rect(268, 75, 64, 64), string.Empty, mS_.tS_.roomHints[0], mS_.bmpTextures[2], mS_.bmpTextures[3], 20, 0) && mS_.menuState == 0)
				{
					if (!showOptions)
					{
						CloseAllOptions();
						showOptions = true;
					}
					else
					{
						showOptions = false;
					}
				}
				break;
			case 1:
				mS_.RenderPic(new Rect(300, 130, 2, 110 * mS_.sideScale), mS_.bmpTextures[4]);
				mS_.SetColor(new Color(1, 1, 1, mS_.sideScale));
				if (mS_.ButtonBorder(new Rect(268, 75, 64, 64), string.Empty, mS_.tS_.roomHints[1], mS_.bmpTextures[2], mS_.bmpTextures[3], 20, 0) && mS_.menuState == 0)
				{
					if (!showOptions)
					{
						CloseAllOptions();
						showOptions = true;
					}
					else
					{
						showOptions = false;
					}
				}
				break;
			case 2:
				mS_.RenderPic(new Rect(300, 130, 2, 110 * mS_.sideScale), mS_.bmpTextures[4]);
				if (!mS_.invisInfos)
				{
					GUI_WorkForschung();
				}
				mS_.SetColor(new Color(1, 1, 1, mS_.sideScale));
				if (mS_.ButtonBorder(new Rect(268, 75, 64, 64), string.Empty, mS_.tS_.roomHints[2], mS_.bmpTextures[2], mS_.bmpTextures[3], 20, 0) && mS_.menuState == 0)
				{
					if (!showOptions)
					{
						CloseAllOptions();
						showOptions = true;
					}
					else
					{
						showOptions = false;
					}
				}
				break;
			case 3:
				mS_.RenderPic(new Rect(300, 130, 2, 110 * mS_.sideScale), mS_.bmpTextures[4]);
				if (!mS_.invisInfos)
				{
					GUI_WorkProduktion();
				}
				mS_.SetColor(new Color(1, 1, 1, mS_.sideScale));
				if (mS_.ButtonBorder(new Rect(268, 75, 64, 64), string.Empty, mS_.tS_.roomHints[3], mS_.bmpTextures[2], mS_.bmpTextures[3], 20, 0) && mS_.menuState == 0)
				{
					if (!showOptions)
					{
						CloseAllOptions();
						showOptions = true;
					}
					else
					{
						showOptions = false;
					}
				}
				break;
			case 4:
				mS_.RenderPic(new Rect(300, 130, 2, 110 * mS_.sideScale), mS_.bmpTextures[4]);
				if (!mS_.invisInfos)
				{
					GUI_WorkMarketing();
				}
				mS_.SetColor(new Color(1, 1, 1, mS_.sideScale));
				if (mS_.ButtonBorder(new Rect(268, 75, 64, 64), string.Empty, mS_.tS_.roomHints[4], mS_.bmpTextures[2], mS_.bmpTextures[3], 20, 0) && mS_.menuState == 0)
				{
					if (!showOptions)
					{
						CloseAllOptions();
						showOptions = true;
					}
					else
					{
						showOptions = false;
					}
				}
				break;
			case 5:
				mS_.RenderPic(new Rect(300, 130, 2, 110 * mS_.sideScale), mS_.bmpTextures[4]);
				if (!mS_.invisInfos)
				{
					GUI_WorkFanAktion();
				}
				mS_.SetColor(new Color(1, 1, 1, mS_.sideScale));
				if (mS_.ButtonBorder(new Rect(268, 75, 64, 64), string.Empty, mS_.tS_.roomHints[5], mS_.bmpTextures[2], mS_.bmpTextures[3], 20, 0) && mS_.menuState == 0)
				{
					if (!showOptions)
					{
						CloseAllOptions();
						showOptions = true;
					}
					else
					{
						showOptions = false;
					}
				}
				break;
			case 6:
				mS_.RenderPic(new Rect(300, 130, 2, 110 * mS_.sideScale), mS_.bmpTextures[4]);
				mS_.SetColor(new Color(1, 1, 1, mS_.sideScale));
				if (mS_.ButtonBorder(new Rect(268, 75, 64, 64), string.Empty, mS_.tS_.roomHints[6], mS_.bmpTextures[2], mS_.bmpTextures[3], 20, 0) && mS_.menuState == 0)
				{
					if (!showOptions)
					{
						CloseAllOptions();
						showOptions = true;
					}
					else
					{
						showOptions = false;
					}
				}
				break;
			case 7:
				mS_.RenderPic(new Rect(300, 130, 2, 110 * mS_.sideScale), mS_.bmpTextures[4]);
				mS_.SetColor(new Color(1, 1, 1, mS_.sideScale));
				if (mS_.ButtonBorder(new Rect(268, 75, 64, 64), string.Empty, mS_.tS_.roomHints[7], mS_.bmpTextures[2], mS_.bmpTextures[3], 20, 0) && mS_.menuState == 0)
				{
					if (!showOptions)
					{
						CloseAllOptions();
						showOptions = true;
					}
					else
					{
						showOptions = false;
					}
				}
				break;
			case 9:
				mS_.RenderPic(new Rect(300, 130, 2, 110 * mS_.sideScale), mS_.bmpTextures[4]);
				if (!mS_.invisInfos)
				{
					GUI_WorkServerraum();
				}
				mS_.SetColor(new Color(1, 1, 1, mS_.sideScale));
				if (mS_.ButtonBorder(new Rect(268, 75, 64, 64), string.Empty, mS_.tS_.roomHints[9], mS_.bmpTextures[2], mS_.bmpTextures[3], 20, 0) && mS_.menuState == 0)
				{
					if (!showOptions)
					{
						CloseAllOptions();
						showOptions = true;
					}
					else
					{
						showOptions = false;
					}
				}
				break;
			case 11:
				mS_.RenderPic(new Rect(300, 130, 2, 110 * mS_.sideScale), mS_.bmpTextures[4]);
				if (!mS_.invisInfos)
				{
					GUI_WorkLagerraum();
				}
				mS_.SetColor(new Color(1, 1, 1, mS_.sideScale));
				if (mS_.ButtonBorder(new Rect(268, 75, 64, 64), string.Empty, mS_.tS_.roomHints[11], mS_.bmpTextures[2], mS_.bmpTextures[3], 20, 0) && mS_.menuState == 0)
				{
					if (!showOptions)
					{
						CloseAllOptions();
						showOptions = true;
					}
					else
					{
						showOptions = false;
					}
				}
				break;
			case 12:
				mS_.RenderPic(new Rect(300, 130, 2, 110 * mS_.sideScale), mS_.bmpTextures[4]);
				if (!mS_.invisInfos)
				{
					GUI_WorkTraining();
				}
				mS_.SetColor(new Color(1, 1, 1, mS_.sideScale));
				if (mS_.ButtonBorder(new Rect(268, 75, 64, 64), string.Empty, mS_.tS_.roomHints[12], mS_.bmpTextures[2], mS_.bmpTextures[3], 20, 0) && mS_.menuState == 0)
				{
					if (!showOptions)
					{
						CloseAllOptions();
						showOptions = true;
					}
					else
					{
						showOptions = false;
					}
				}
				break;
		}
		mS_.SetColor(Color.white);
		// The room icon is indexed directly by typ, so brS_.bmpRooms needs an entry for every typ
		// in use.
		mS_.RenderPic(new Rect(278, 87, 40, 40), brS_.bmpRooms[typ]);
		if (mS_.menuState == 0)
		{
			if (showOptions == true)
			{
				mS_.SetBold();
				// Dispatches to the menu for this typ. Labels inside are drawn bold until
				// SetNormal restores the style.
				switch (typ)
				{
					case 0:
						GUI_Development_Options();
						break;
					case 1:
						GUI_Buero_Options();
						break;
					case 2:
						GUI_Forschung_Options();
						break;
					case 3:
						GUI_Produktion_Options();
						break;
					case 4:
						GUI_Marketing_Options();
						break;
					case 5:
						GUI_Support_Options();
						break;
					case 6:
						GUI_WC_Options();
						break;
					case 7:
						GUI_Aufenthaltsraum_Options();
						break;
					case 9:
						GUI_Serverraum_Options();
						break;
					case 11:
						GUI_Lagerraum_Options();
						break;
					case 12:
						GUI_Trainingsraum_Options();
						break;
				}
				mS_.SetNormal();
			}
		}
		else
		{
			showOptions = false;
		}
		GUI.EndGroup();
	}

	/// <summary>
	/// Desk strip for typ 0, 2, 4, 5 and 12. The first pass counts desks, capped at 8 so that the
	/// row is centred on x = 300. Each desk gets a 20 px icon at a 22 px pitch. For example, 3
	/// desks give amount 3 and a left edge of 300 - 33 = 267, so icons sit at 267, 289 and 311.
	/// </summary>
	public virtual void RenderArbeitsplaetze()
	{
		if (typ == 0 || typ == 2 || typ == 5 || typ == 12 || typ == 4)
		{
			int amount = 0;
			foreach (objectScript g in objectScripts)
			{
				if (g && g.isDesk == true)
				{
					amount++;
				}
			}
			if (amount > 8)
			{
				amount = 8;
			}
			int deskIndex = 0;
			int x = 0;
			int y = 0;
			foreach (objectScript g in objectScripts)
			{
				if (g && g.isDesk == true)
				{
					// While the menu is open, y is set to -30 before each icon, lifting the strip
					// above the option buttons.
					if (showOptions == true)
					{
						y = -30;
					}
					mS_.RenderPic(new Rect(300 + x * 22 - amount * 11, 55 + y, 20, 20 * mS_.sideScale), mS_.bmpTextures[46]);
					// Desks are filled in list order. With amountWorkers 2, the first two desks
					// get the occupied overlay and the rest stay plain.
					if (deskIndex < amountWorkers)
					{
						mS_.RenderPic(new Rect(300 + x * 22 - amount * 11, 55 + y, 20, 20 * mS_.sideScale), mS_.bmpTextures[47]);
					}
					x++;
					deskIndex++;
					// With the menu closed, each further row of eight starts 20 px higher.
					if (x >= 8)
					{
						x = 0;
						y -= 20;
					}
				}
			}
		}
	}

	/// <summary>
	/// Same centred strip layout for typ 3 rooms, counting objects of typ 11 and drawing the
	/// occupied texture for each.
	/// </summary>
	public virtual void RenderMaschinen()
	{
		if (typ == 3)
		{
			int amount = 0;
			foreach (objectScript g in objectScripts)
			{
				if (g && g.typ == 11)
				{
					amount++;
				}
			}
			if (amount > 8)
			{
				amount = 8;
			}
			int x = 0;
			int y = 0;
			foreach (objectScript g in objectScripts)
			{
				if (g && g.typ == 11)
				{
					if (showOptions == true)
					{
						y = -30;
					}
					mS_.RenderPic(new Rect(300 + x * 22 - amount * 11, 55 + y, 20, 20 * mS_.sideScale), mS_.bmpTextures[47]);
					x++;
					if (x >= 8)
					{
						x = 0;
						y -= 20;
					}
				}
			}
		}
	}

	/// <summary>
	/// Full recount over every object tagged "Character". Each of them is cast to characterScript,
	/// and those whose roomID equals this room's ID are counted. The result replaces amountWorkers.
	/// </summary>
	public virtual void GetAnzahlWorker()
	{
		amountWorkers = 0;
		GameObject[] characters = GameObject.FindGameObjectsWithTag("Character");
		characterScript cS_;
		int i = 0;
		for (int tempLength = characters.Length; i < tempLength; i++)
		{
			cS_ = (characterScript)characters[i].GetComponent( typeof( characterScript ) );
			if (cS_.roomID == ID)
			{
				amountWorkers++;
			}
		}
	}

	/// <summary>
	/// Panel for a game in development: name, percentage, progress bar, current feature label, and
	/// four point counters.
	/// </summary>
	public virtual void GUI_WorkGame()
	{
		if (workID > -1)
		{
			GUI.BeginGroup(new Rect(0, 130, 500, 500));
			if (game && gS_)
			{
				mS_.Box(new Rect(200, 0, 200, 103), buttonTexture);
				mS_.SetBold();
				mS_.TextCenter(new Rect(0, 0, 600, 30), gS_.gameName, 14f, true, mS_.colors[0], Color.black);
				mS_.TextCenter(new Rect(0, 100, 600, 30), gS_.GetFortschritt().ToString() + "%", 24, true, Color.white, Color.black);
				// Progress as a percentage: aktFortschritt divided by one hundredth of needPoints.
				// For example, needPoints 2000 and aktFortschritt 500 give 500 / 20 = 25.
				float proz = gS_.needPoints / 100f;
				proz = gS_.aktFortschritt / proz;
				mS_.RenderBalkenClean(new Rect(205, 30, 190, 20), proz);
				mS_.TextCenter(new Rect(0, 24, 600, 30), mS_.tS_.features[gS_.aktFeature], 13f, true, Color.white, Color.black);
				mS_.SetNormal();
				// Counters move 10% of the remaining gap per frame, so a jump from 0 to 100 shows
				// 10, 19, 27 and so on.
				showGameplay = Mathf.Lerp(showGameplay, gS_.pointsGameplay, 0.1f);
				showGrafik = Mathf.Lerp(showGrafik, gS_.pointsGrafik, 0.1f);
				showSound = Mathf.Lerp(showSound, gS_.pointsSound, 0.1f);
				showTechnik = Mathf.Lerp(showTechnik, gS_.pointsTechnik, 0.1f);
				GUI.BeginGroup(new Rect(5, 0, 500, 500));
				mS_.RenderPic(new Rect(205, 54, 32, 32), mS_.bmpTextures[43]);
				mS_.RenderPic(new Rect(255, 54, 32, 32), mS_.bmpTextures[44]);
				mS_.RenderPic(new Rect(305, 54, 32, 32), mS_.bmpTextures[45]);
				mS_.RenderPic(new Rect(355, 54, 32, 32), mS_.bmpTextures[54]);
				mS_.SetBold();
				mS_.TextCenter(new Rect(170, 77, 100, 30), Mathf.RoundToInt(showGameplay).ToString(), 14f, true, Color.green, Color.black);
				mS_.TextCenter(new Rect(220, 77, 100, 30), Mathf.RoundToInt(showGrafik).ToString(), 14f, true, Color.green, Color.black);
				mS_.TextCenter(new Rect(270, 77, 100, 30), Mathf.RoundToInt(showSound).ToString(), 14f, true, Color.green, Color.black);
				mS_.TextCenter(new Rect(320, 77, 100, 30), Mathf.RoundToInt(showTechnik).ToString(), 14f, true, Color.green, Color.black);
				mS_.SetNormal();
				GUI.EndGroup();
			}
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// Panel for a running production: game name, smoothed lagerbestand, and a bar for produziert
	/// against produktionsMenge. It draws nothing until pgS_ has been resolved by Update.
	/// </summary>
	public virtual void GUI_WorkProduktion()
	{
		if (!pgS_)
		{
			return;
		}
		if (produktionID > -1 && pgS_ && produktion_game)
		{
			showLagerbestand = Mathf.Lerp(showLagerbestand, pgS_.lagerbestand, 0.1f);
			GUI.BeginGroup(new Rect(0, 130, 500, 500));
			if (produktion_game && pgS_)
			{
				mS_.Box(new Rect(200, 0, 200, 85), buttonTexture);
				mS_.TextCenter(new Rect(0, 0, 600, 30), pgS_.gameName, 16f, true, mS_.colors[0], Color.black);
				mS_.TextCenter(new Rect(0, 20, 600, 30), mS_.GetMoney(Mathf.RoundToInt(showLagerbestand)), 18f, false, Color.white, Color.black);
				mS_.RenderPic(new Rect(205, 20, 32, 32), mS_.bmpTextures[153]);
				// Same percentage scheme as the game bar. For example, 300 produced of 1200 gives
				// 300 / 12 = 25.
				float proz = produktionsMenge / 100f;
				proz = produziert / proz;
				mS_.RenderBalkenClean(new Rect(205, 56, 190, 20), proz);
				mS_.SetBold();
				mS_.TextCenter(new Rect(0, 51, 600, 30), produziert.ToString() + " / " + produktionsMenge.ToString(), 14f, true, Color.white, Color.black);
				mS_.SetNormal();
			}
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// Shows used against total lagerplatz, both formatted through mS_.GetMoney.
	/// </summary>
	public virtual void GUI_WorkLagerraum()
	{
		GUI.BeginGroup(new Rect(0, 130, 500, 500));
		mS_.Box(new Rect(200, 0, 200, 35), buttonTexture);
		mS_.TextCenter(new Rect(0, 5, 600, 30), mS_.GetMoney(lagerplatzVerbraucht) + " / " + mS_.GetMoney(lagerplatz), 16f, false, Color.white, Color.black);
		GUI.EndGroup();
	}

	/// <summary>
	/// Panel for the linked research. afS_.typ selects the label list (features, genres or themen)
	/// and the icon. A typ outside 0..2 leaves the title and icon out but still draws the bar.
	/// </summary>
	public virtual void GUI_WorkForschung()
	{
		if (forschenID > -1)
		{
			GUI.BeginGroup(new Rect(0, 130, 500, 500));
			if (forschung && afS_)
			{
				mS_.Box(new Rect(200, 0, 200, 60), buttonTexture);
				mS_.SetBold();
				switch (afS_.typ)
				{
					case 0:
						mS_.TextCenter(new Rect(0, 0, 600, 30), tS_.features[afS_.slot], 14f, true, mS_.colors[0], Color.black);
						break;
					case 1:
						mS_.TextCenter(new Rect(0, 0, 600, 30), tS_.genres[afS_.slot], 14f, true, mS_.colors[0], Color.black);
						break;
					case 2:
						mS_.TextCenter(new Rect(0, 0, 600, 30), tS_.themen[afS_.slot], 14f, true, mS_.colors[0], Color.black);
						break;
				}
				mS_.SetNormal();
				mS_.RenderBalkenProzent(new Rect(241, 30, 154, 20), afS_.GetFortschritt());
				switch (afS_.typ)
				{
					case 0:
						mS_.RenderPic(new Rect(205, 26, 32, 32), mS_.bmpFeatures[afS_.slot]);
						break;
					case 1:
						mS_.RenderPic(new Rect(205, 26, 32, 32), mS_.bmpGenres[afS_.slot]);
						break;
					case 2:
						mS_.RenderPic(new Rect(205, 26, 32, 32), mS_.bmpTextures[18]);
						break;
				}
			}
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// Server load panel. y stays 0 here and only offsets every row together.
	/// </summary>
	public virtual void GUI_WorkServerraum()
	{
		int y = 0;
		float proz = 0;
		int verbraucht = 0;
		GUI.BeginGroup(new Rect(0, 130, 500, 500));
		mS_.Box(new Rect(200, 0, 200, 60), buttonTexture);
		verbraucht = serverVerbraucht;
		if (!serverOffline)
		{
			// Load in percent of capacity, clamped to 0..100. The negated comparisons also catch
			// NaN: with capacity 0 and load 0, the NaN fails >= 0 and becomes 0, while a positive
			// load over capacity 0 gives infinity, which is clamped to 100.
			proz = verbraucht / (serverkapazitaet / 100f);
			if (!(proz >= 0))
			{
				proz = 0;
			}
			if (!(proz <= 100))
			{
				proz = 100;
			}
			mS_.RenderBalkenClean(new Rect(208, 30 + y, 187, 20), proz);
			mS_.SetBold();
			mS_.TextCenter(new Rect(0, 0 + y, 600, 30), tS_.text[271], 14f, true, mS_.colors[0], Color.black);
			mS_.TextCenter(new Rect(0, 24 + y, 600, 30), mS_.GetMoney(verbraucht) + " / " + mS_.GetMoney(serverkapazitaet), 12f, true, Color.white, Color.black);
			mS_.SetNormal();
		}
		else
		{
			mS_.RenderBalkenClean(new Rect(208, 30 + y, 187, 20), 0f);
			mS_.SetBold();
			mS_.TextCenter(new Rect(0, 0 + y, 600, 30), tS_.text[294], 14f, true, Color.red, Color.black);
			mS_.TextCenter(new Rect(0, 24 + y, 600, 30), mS_.GetMoney(serverkapazitaet), 12f, true, Color.white, Color.black);
			mS_.SetNormal();
		}
		GUI.EndGroup();
	}

	/// <summary>
	/// Panel for the linked fan action: label chosen by faS_.typ, progress bar and a fixed icon.
	/// </summary>
	public virtual void GUI_WorkFanAktion()
	{
		if (fanaktionID > -1)
		{
			GUI.BeginGroup(new Rect(0, 130, 500, 500));
			if (fanaktion && faS_)
			{
				mS_.Box(new Rect(200, 0, 200, 60), buttonTexture);
				mS_.SetBold();
				mS_.TextCenter(new Rect(0, 0, 600, 30), tS_.fanAktion[faS_.typ], 14f, true, mS_.colors[0], Color.black);
				mS_.SetNormal();
				mS_.RenderBalkenProzent(new Rect(241, 30, 154, 20), faS_.GetFortschritt());
				mS_.RenderPic(new Rect(205, 24, 32, 32), mS_.bmpTextures[101]);
			}
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// Finds the marketed game by amS_.gameID on every draw. If that GAME_ object is gone, only the
	/// empty group is drawn. The icon is chosen by amS_.typ 0..5; other values draw no icon.
	/// </summary>
	public virtual void GUI_WorkMarketing()
	{
		if (marketingID > -1)
		{
			GUI.BeginGroup(new Rect(0, 130, 500, 500));
			if (marketing && amS_)
			{
				GameObject tGame = GameObject.Find("GAME_" + amS_.gameID.ToString());
				if (tGame)
				{
					gameScript tGS_ = (gameScript)tGame.GetComponent( typeof( gameScript ) );
					mS_.Box(new Rect(200, 0, 200, 75), buttonTexture);
					mS_.SetBold();
					mS_.TextCenter(new Rect(200, 0, 200, 38), tGS_.gameName, 14f, true, mS_.colors[0], Color.black);
					mS_.TextCenter(new Rect(200, 15, 200, 38), tS_.marketing[amS_.typ], 14f, true, Color.white, Color.black);
					mS_.SetNormal();
					mS_.RenderBalkenProzent(new Rect(241, 46, 154, 20), amS_.GetFortschritt());
					switch (amS_.typ)
					{
						case 0:
							mS_.RenderPic(new Rect(205, 40, 32, 32), mS_.bmpTextures[132]);
							break;
						case 1:
							mS_.RenderPic(new Rect(205, 40, 32, 32), mS_.bmpTextures[133]);
							break;
						case 2:
							mS_.RenderPic(new Rect(205, 40, 32, 32), mS_.bmpTextures[134]);
							break;
						case 3:
							mS_.RenderPic(new Rect(205, 40, 32, 32), mS_.bmpTextures[135]);
							break;
						case 4:
							mS_.RenderPic(new Rect(205, 40, 32, 32), mS_.bmpTextures[136]);
							break;
						case 5:
							mS_.RenderPic(new Rect(205, 40, 32, 32), mS_.bmpTextures[137]);
							break;
					}
				}
			}
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// Training panel: the label comes from atS_.slot, while the icon is a room image chosen by
	/// atS_.typ.
	/// </summary>
	public virtual void GUI_WorkTraining()
	{
		if (trainingID > -1)
		{
			GUI.BeginGroup(new Rect(0, 130, 500, 500));
			if (training && atS_)
			{
				mS_.Box(new Rect(200, 0, 200, 65), buttonTexture);
				mS_.TextCenter(new Rect(200, 0, 200, 38), tS_.training[atS_.slot], 14f, true, mS_.colors[0], Color.black);
				mS_.RenderBalkenProzent(new Rect(241, 36, 154, 20), atS_.GetFortschritt());
				switch (atS_.typ)
				{
					case 0:
						mS_.RenderPic(new Rect(205, 30, 32, 32), mS_.brS_.bmpRooms[0]);
						break;
					case 1:
						mS_.RenderPic(new Rect(205, 30, 32, 32), mS_.brS_.bmpRooms[10]);
						break;
					case 2:
						mS_.RenderPic(new Rect(205, 30, 32, 32), mS_.brS_.bmpRooms[13]);
						break;
					case 3:
						mS_.RenderPic(new Rect(205, 30, 32, 32), mS_.brS_.bmpRooms[14]);
						break;
					case 4:
						mS_.RenderPic(new Rect(205, 30, 32, 32), mS_.brS_.bmpRooms[5]);
						break;
				}
			}
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// Engine panel: name, progress bar and a fixed icon.
	/// </summary>
	public virtual void GUI_WorkEngine()
	{
		if (engineID > -1)
		{
			GUI.BeginGroup(new Rect(0, 130, 500, 500));
			if (engine && eS_)
			{
				mS_.Box(new Rect(200, 0, 200, 60), buttonTexture);
				mS_.TextCenter(new Rect(0, 0, 600, 30), eS_.engineName, 16f, true, mS_.colors[0], Color.black);
				mS_.RenderBalkenProzent(new Rect(241, 30, 154, 20), eS_.GetFortschritt());
				mS_.RenderPic(new Rect(205, 26, 32, 32), mS_.bmpTextures[19]);
			}
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// Contract panel: the label is chosen by aS_.typ, plus a line with the remaining wochen
	/// between tS_.text[227] and tS_.text[228].
	/// </summary>
	public virtual void GUI_WorkAuftrag()
	{
		if (auftragID > -1)
		{
			GUI.BeginGroup(new Rect(0, 130, 500, 500));
			if (auftrag && aS_)
			{
				mS_.Box(new Rect(200, 0, 200, 100), buttonTexture);
				mS_.TextCenter(new Rect(0, 0, 600, 30), tS_.auftragsarbeit[aS_.typ], 14f, true, mS_.colors[0], Color.black);
				mS_.RenderBalkenProzent(new Rect(241, 30, 154, 20), aS_.GetFortschritt());
				mS_.RenderPic(new Rect(205, 26, 32, 32), mS_.bmpTextures[80]);
				mS_.RenderPic(new Rect(205, 60, 32, 32), mS_.bmpTextures[100]);
				mS_.SetBold();
				mS_.Text(new Rect(241, 60, 328, 30), tS_.text[227] + ": " + aS_.wochen.ToString() + " " + tS_.text[228], 14, true, Color.white, Color.black);
				mS_.SetNormal();
			}
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// Fixed 200 by 40 slots inside the 600-wide group. Slots 0 and 1 mirror each other about x =
	/// 300 (65..265 and 335..535). Any other index returns an empty default Rect.
	/// </summary>
	public virtual Rect GetOptionRect(int i)
	{
		Rect r = default(Rect);
		switch (i)
		{
			case 0:
				r = new Rect(65, 87, 200, 40);
				break;
			case 1:
				r = new Rect(335, 87, 200, 40);
				break;
			case 2:
				r = new Rect(315, 145, 200, 40);
				break;
			case 3:
				r = new Rect(85, 145, 200, 40);
				break;
			case 4:
				r = new Rect(200, 195, 200, 40);
				break;
			case 5:
				r = new Rect(200, 245, 200, 40);
				break;
			case 6:
				r = new Rect(200, 260, 200, 40);
				break;
			case 7:
				r = new Rect(200, 145, 200, 40);
				break;
			case 8:
				r = new Rect(200, 175, 200, 40);
				break;
		}
		return r;
	}

	/// <summary>
	/// Menu for typ 0. When no game, engine or contract is linked it offers six buttons. Otherwise
	/// it shows cancel and related buttons for whichever projects are linked. Buttons are scaled
	/// with GetRectScale, but labels use the unscaled rect with a scaled font.
	/// </summary>
	public virtual void GUI_Development_Options()
	{
		Color iconColor = new Color();
		Rect r2 = new Rect();
		if (workID == -1 && engineID == -1 && auftragID == -1)
		{
			r2 = GetOptionRect(0);
			// Creating the game sets workID immediately from mS_.ngS_.CreateGame(ID), so the next
			// frame already shows the in-progress menu.
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[5], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				workID = mS_.ngS_.CreateGame(ID);
				mS_.menuState = 3;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[0], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = GetOptionRect(1);
			// The click only acts when mS_.freischaltungEngine is set. Otherwise the label is
			// greyed and an extra icon is drawn beside the button.
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[6], buttonTexture, buttonTexturePressed, 16, Color.white) && mS_.freischaltungEngine == true)
			{
				mS_.ResetScale();
				engineID = mS_.neS_.CreateEngine(ID);
			}
			if (!mS_.freischaltungEngine)
			{
				iconColor = new Color(0.5f, 0.5f, 0.5f, optionsScale);
				mS_.RenderPic(new Rect(510, 82, 48 * optionsScale, 48 * optionsScale), mS_.bmpTextures[55]);
			}
			else
			{
				iconColor = new Color(1, 1, 1, optionsScale);
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[1], optionsScale * 16f, true, iconColor, Color.black);
			}
			r2 = GetOptionRect(2);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[7], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 42;
				mS_.selectedRoomID = ID;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[2], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = GetOptionRect(3);
			// Same gating as above, using mS_.freischaltungNachfolger. It also creates a game, but
			// opens menu state 41 instead of 3.
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[38], buttonTexture, buttonTexturePressed, 16, Color.white) && mS_.freischaltungNachfolger == true)
			{
				mS_.ResetScale();
				workID = mS_.ngS_.CreateGame(ID);
				mS_.menuState = 41;
			}
			if (!mS_.freischaltungNachfolger)
			{
				iconColor = new Color(0.5f, 0.5f, 0.5f, optionsScale);
				mS_.RenderPic(new Rect(55, 140, 48 * optionsScale, 48 * optionsScale), mS_.bmpTextures[55]);
			}
			else
			{
				iconColor = new Color(1, 1, 1, optionsScale);
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[74], optionsScale * 16f, true, iconColor, Color.black);
			}
			r2 = GetOptionRect(4);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[62], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[232], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = GetOptionRect(5);
			// Hands this room object to mS_.roomAbreissenObject and opens menu state 36. The same
			// pair of assignments appears in the other room menus.
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[36], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 36;
				mS_.roomAbreissenObject = gameObject;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[68], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
		}
		else
		{
			if (workID != -1)
			{
				r2 = GetOptionRect(6);
				// Cancelling a game only records this room in mS_.chancelProjectRoomObject and
				// opens menu state 101; the GAME_ object is not destroyed here.
				if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[32], buttonTexture, buttonTexturePressed, 16, Color.white))
				{
					mS_.ResetScale();
					showOptions = false;
					mS_.chancelProjectRoomObject = gameObject;
					mS_.menuState = 101;
				}
				if (!(optionsScale <= 0.5f))
				{
					mS_.TextCenter(r2, mS_.tS_.text[52], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
				}
				r2 = GetOptionRect(1);
				if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[33], buttonTexture, buttonTexturePressed, 16, Color.white))
				{
					mS_.ResetScale();
					// Opens the game's own menu only while gS_ is resolved; otherwise the click
					// only resets the scale.
					if (gS_)
					{
						gS_.menuState = 9;
						mS_.menuState = 29;
					}
				}
				if (!(optionsScale <= 0.5f))
				{
					mS_.TextCenter(r2, mS_.tS_.text[53], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
				}
				r2 = GetOptionRect(0);
				if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[62], buttonTexture, buttonTexturePressed, 16, Color.white))
				{
					mS_.ResetScale();
					mS_.menuState = 76;
					mS_.npS_.selectedRoom = ID;
				}
				if (!(optionsScale <= 0.5f))
				{
					mS_.TextCenter(r2, mS_.tS_.text[232], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
				}
			}
			if (engineID != -1)
			{
				r2 = GetOptionRect(0);
				if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[32], buttonTexture, buttonTexturePressed, 16, Color.white))
				{
					mS_.ResetScale();
					showOptions = false;
					mS_.chancelProjectRoomObject = gameObject;
					mS_.menuState = 101;
				}
				if (!(optionsScale <= 0.5f))
				{
					mS_.TextCenter(r2, mS_.tS_.text[52], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
				}
				r2 = GetOptionRect(1);
				if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[62], buttonTexture, buttonTexturePressed, 16, Color.white))
				{
					mS_.ResetScale();
					mS_.menuState = 76;
					mS_.npS_.selectedRoom = ID;
				}
				if (!(optionsScale <= 0.5f))
				{
					mS_.TextCenter(r2, mS_.tS_.text[232], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
				}
			}
			if (auftragID != -1)
			{
				r2 = GetOptionRect(0);
				if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[32], buttonTexture, buttonTexturePressed, 16, Color.white))
				{
					// Contract cancellation takes effect immediately. The penalty is copied into
					// strafzahlungBuffer and deducted from money, and the contract is detached and
					// given a fresh wochen value of 4..20 (the upper bound is exclusive). Only
					// then are the local references cleared, because aS_ is still read up to that
					// point.
					mS_.ngS_.strafzahlungBuffer = aS_.strafe;
					mS_.menuState = 83;
					mS_.ResetScale();
					showOptions = false;
					aS_.roomID = -1;
					aS_.auftragspunkte = 0;
					aS_.wochen = UnityEngine.Random.Range(4, 21);
					mS_.money = mS_.money - aS_.strafe;
					auftragID = -1;
					auftrag = null;
					aS_ = null;
				}
				if (!(optionsScale <= 0.5f))
				{
					mS_.TextCenter(r2, mS_.tS_.text[52], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
				}
				r2 = GetOptionRect(1);
				if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[62], buttonTexture, buttonTexturePressed, 16, Color.white))
				{
					mS_.ResetScale();
					mS_.menuState = 76;
					mS_.npS_.selectedRoom = ID;
				}
				if (!(optionsScale <= 0.5f))
				{
					mS_.TextCenter(r2, mS_.tS_.text[232], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
				}
			}
		}
		// Room title above the buttons. Its rect and font shrink with optionsScale.
		r2 = new Rect(0, 50, 600, 30);
		mS_.TextCenter(GetRectScale(r2), mS_.tS_.rooms[0], optionsScale * 22f, true, mS_.colors[0], Color.black);
	}

	/// <summary>
	/// Destroys the GAME_ and ENGINE_ objects named by workID and engineID and unlinks them. A
	/// linked contract is not handled here; its cancel button in GUI_Development_Options resets it
	/// directly.
	/// </summary>
	public virtual void ChancelProject()
	{
		if (workID != -1)
		{
			UnityEngine.Object.Destroy(GameObject.Find("GAME_" + workID.ToString()));
			workID = -1;
			game = null;
			gS_ = null;
		}
		if (engineID != -1)
		{
			UnityEngine.Object.Destroy(GameObject.Find("ENGINE_" + engineID.ToString()));
			engineID = -1;
			engine = null;
			eS_ = null;
		}
	}

	/// <summary>
	/// Menu for typ 1, with literal rects matching option slots 0, 1, 3 and 2. The first three
	/// buttons are each gated by a freischaltung flag in the same way as the engine button.
	/// </summary>
	public virtual void GUI_Buero_Options()
	{
		Color iconColor = new Color();
		Rect r2 = new Rect(65, 87, 200, 40);
		if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[30], buttonTexture, buttonTexturePressed, 16, Color.white) && mS_.freischaltungLizenz == true)
		{
			mS_.ResetScale();
			mS_.menuState = 17;
		}
		if (!mS_.freischaltungLizenz)
		{
			iconColor = new Color(0.5f, 0.5f, 0.5f, optionsScale);
			mS_.RenderPic(new Rect(40, 82, 48 * optionsScale, 48 * optionsScale), mS_.bmpTextures[55]);
		}
		else
		{
			iconColor = new Color(1, 1, 1, optionsScale);
		}
		if (!(optionsScale <= 0.5f))
		{
			mS_.TextCenter(r2, mS_.tS_.text[50], optionsScale * 16f, true, iconColor, Color.black);
		}
		r2 = new Rect(335, 87, 200, 40);
		if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[31], buttonTexture, buttonTexturePressed, 16, Color.white) && mS_.freischaltungDevKits == true)
		{
			mS_.ResetScale();
			mS_.menuState = 19;
		}
		if (!mS_.freischaltungDevKits)
		{
			iconColor = new Color(0.5f, 0.5f, 0.5f, optionsScale);
			mS_.RenderPic(new Rect(510, 82, 48 * optionsScale, 48 * optionsScale), mS_.bmpTextures[55]);
		}
		else
		{
			iconColor = new Color(1, 1, 1, optionsScale);
		}
		if (!(optionsScale <= 0.5f))
		{
			mS_.TextCenter(r2, mS_.tS_.text[51], optionsScale * 16f, true, iconColor, Color.black);
		}
		r2 = new Rect(85, 145, 200, 40);
		if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[35], buttonTexture, buttonTexturePressed, 16, Color.white) && mS_.freischaltungKopierschutz == true)
		{
			mS_.ResetScale();
			mS_.menuState = 21;
		}
		if (!mS_.freischaltungKopierschutz)
		{
			iconColor = new Color(0.5f, 0.5f, 0.5f, optionsScale);
			mS_.RenderPic(new Rect(55, 140, 48 * optionsScale, 48 * optionsScale), mS_.bmpTextures[55]);
		}
		else
		{
			iconColor = new Color(1, 1, 1, optionsScale);
		}
		if (!(optionsScale <= 0.5f))
		{
			mS_.TextCenter(r2, mS_.tS_.text[57], optionsScale * 16f, true, iconColor, Color.black);
		}
		r2 = new Rect(315, 145, 200, 40);
		if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[37], buttonTexture, buttonTexturePressed, 16, Color.white))
		{
			mS_.ResetScale();
			mS_.menuState = 68;
		}
		if (!(optionsScale <= 0.5f))
		{
			mS_.TextCenter(r2, mS_.tS_.text[69], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
		}
		// A room whose ID is 1 gets no button for mS_.roomAbreissenObject. CreateNewRoom never
		// produces 1, since its range starts at 2.
		if (ID != 1)
		{
			r2 = new Rect(200, 200, 200, 40);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[36], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 36;
				mS_.roomAbreissenObject = gameObject;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[68], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
		}
		r2 = new Rect(0, 50, 600, 30);
		mS_.TextCenter(GetRectScale(r2), mS_.tS_.rooms[1], optionsScale * 22f, true, mS_.colors[0], Color.black);
	}

	/// <summary>
	/// Menu for typ 3. When idle, the first button passes ID to mS_.pS_.selectedRoomID.
	/// </summary>
	public virtual void GUI_Produktion_Options()
	{
		Rect r2 = new Rect();
		if (produktionID == -1)
		{
			r2 = new Rect(65, 87, 200, 40);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[51], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 51;
				mS_.pS_.selectedRoomID = ID;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[159], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = new Rect(335, 87, 200, 40);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[53], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 52;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[170], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = new Rect(200, 140, 200, 40);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[36], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 36;
				mS_.roomAbreissenObject = gameObject;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[68], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
		}
		else
		{
			// Stopping production only unlinks the GAME_ object and zeroes the counters; the game
			// object itself is kept.
			r2 = new Rect(65, 87, 200, 40);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[13], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				showOptions = false;
				produktionID = -1;
				produktion_game = null;
				pgS_ = null;
				produktionsMenge = 0;
				produziert = 0;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[162], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = new Rect(335, 87, 200, 40);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[53], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 52;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[170], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
		}
		r2 = new Rect(0, 50, 600, 30);
		mS_.TextCenter(GetRectScale(r2), mS_.tS_.rooms[3], optionsScale * 22f, true, mS_.colors[0], Color.black);
	}

	/// <summary>
	/// Menu for typ 11 with three fixed buttons, the last in slot 8.
	/// </summary>
	public virtual void GUI_Lagerraum_Options()
	{
		Rect r2 = new Rect();
		r2 = GetOptionRect(0);
		if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[61], buttonTexture, buttonTexturePressed, 16, Color.white))
		{
			mS_.ResetScale();
			mS_.menuState = 73;
		}
		if (!(optionsScale <= 0.5f))
		{
			mS_.TextCenter(r2, mS_.tS_.text[224], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
		}
		r2 = GetOptionRect(1);
		if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[65], buttonTexture, buttonTexturePressed, 16, Color.white))
		{
			mS_.ResetScale();
			mS_.menuState = 84;
		}
		if (!(optionsScale <= 0.5f))
		{
			mS_.TextCenter(r2, mS_.tS_.text[241], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
		}
		r2 = GetOptionRect(8);
		if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[36], buttonTexture, buttonTexturePressed, 16, Color.white))
		{
			mS_.ResetScale();
			mS_.menuState = 36;
			mS_.roomAbreissenObject = gameObject;
		}
		if (!(optionsScale <= 0.5f))
		{
			mS_.TextCenter(r2, mS_.tS_.text[68], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
		}
		r2 = new Rect(0, 50, 600, 30);
		mS_.TextCenter(GetRectScale(r2), mS_.tS_.rooms[11], optionsScale * 22f, true, mS_.colors[0], Color.black);
	}

	/// <summary>
	/// Menu for typ 12. While idle, the first button passes ID to mS_.trainS_.selectedRoomID.
	/// </summary>
	public virtual void GUI_Trainingsraum_Options()
	{
		Rect r2 = new Rect();
		if (trainingID == -1)
		{
			r2 = GetOptionRect(0);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[55], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 59;
				mS_.trainS_.selectedRoomID = ID;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[191], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = GetOptionRect(1);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[62], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[232], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = GetOptionRect(7);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[36], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 36;
				mS_.roomAbreissenObject = gameObject;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[68], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
		}
		else
		{
			r2 = GetOptionRect(0);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[13], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				// Stopping destroys the TRAINING_ object if it can still be found, then unlinks it
				// regardless. The marketing and support menus below do the same with their own
				// prefixes.
				GameObject tTraining = GameObject.Find("TRAINING_" + trainingID.ToString());
				if (tTraining)
				{
					UnityEngine.Object.Destroy(tTraining);
				}
				showOptions = false;
				trainingID = -1;
				training = null;
				atS_ = null;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[193], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = GetOptionRect(1);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[62], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[232], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
		}
		r2 = new Rect(0, 50, 600, 30);
		mS_.TextCenter(GetRectScale(r2), mS_.tS_.rooms[12], optionsScale * 22f, true, mS_.colors[0], Color.black);
	}

	/// <summary>
	/// Menu for typ 4. While idle, the first button passes ID to mS_.markS_.selectedRoomID.
	/// </summary>
	public virtual void GUI_Marketing_Options()
	{
		Rect r2 = new Rect();
		if (marketingID == -1)
		{
			r2 = GetOptionRect(0);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[56], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 65;
				mS_.markS_.selectedRoomID = ID;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[202], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = GetOptionRect(1);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[62], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[232], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = GetOptionRect(7);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[36], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 36;
				mS_.roomAbreissenObject = gameObject;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[68], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
		}
		else
		{
			r2 = GetOptionRect(0);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[13], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				GameObject tMarketing = GameObject.Find("MARKETING_" + marketingID.ToString());
				if (tMarketing)
				{
					UnityEngine.Object.Destroy(tMarketing);
				}
				showOptions = false;
				marketingID = -1;
				marketing = null;
				amS_ = null;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[204], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = GetOptionRect(1);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[62], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[232], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
		}
		r2 = new Rect(0, 50, 600, 30);
		mS_.TextCenter(GetRectScale(r2), mS_.tS_.rooms[4], optionsScale * 22f, true, mS_.colors[0], Color.black);
	}

	/// <summary>
	/// Menu for typ 5. While idle, the first button passes ID to mS_.supS_.selectedRoomID.
	/// </summary>
	public virtual void GUI_Support_Options()
	{
		Rect r2 = new Rect();
		if (fanaktionID == -1)
		{
			r2 = GetOptionRect(0);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[54], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 53;
				mS_.supS_.selectedRoomID = ID;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[171], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = GetOptionRect(1);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[62], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[232], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = GetOptionRect(7);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[36], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 36;
				mS_.roomAbreissenObject = gameObject;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[68], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
		}
		else
		{
			r2 = GetOptionRect(0);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[13], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				GameObject tFanaktion = GameObject.Find("FANAKTION_" + fanaktionID.ToString());
				if (tFanaktion)
				{
					UnityEngine.Object.Destroy(tFanaktion);
				}
				showOptions = false;
				fanaktionID = -1;
				fanaktion = null;
				faS_ = null;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[175], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = GetOptionRect(1);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[62], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[232], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
		}
		r2 = new Rect(0, 50, 600, 30);
		mS_.TextCenter(GetRectScale(r2), mS_.tS_.rooms[5], optionsScale * 22f, true, mS_.colors[0], Color.black);
	}

	/// <summary>
	/// Menu for typ 2. The three start buttons differ only in the menu state they open, and each
	/// writes ID to mS_.forschungsRoomID.
	/// </summary>
	public virtual void GUI_Forschung_Options()
	{
		Rect r2 = new Rect();
		if (forschenID == -1)
		{
			r2 = GetOptionRect(0);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[40], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 25;
				mS_.forschungsRoomID = ID;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[76], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = GetOptionRect(1);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[41], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 27;
				mS_.forschungsRoomID = ID;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[77], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = GetOptionRect(3);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[42], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 26;
				mS_.forschungsRoomID = ID;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[78], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = GetOptionRect(2);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[62], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[232], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = GetOptionRect(4);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[36], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 36;
				mS_.roomAbreissenObject = gameObject;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[68], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
		}
		else
		{
			r2 = GetOptionRect(0);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[49], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				showOptions = false;
				// Stopping research destroys the AFORSCHUNG_ object found by name and clears every
				// reference to it.
				UnityEngine.Object.Destroy(GameObject.Find("AFORSCHUNG_" + forschenID.ToString()));
				forschenID = -1;
				forschung = null;
				afS_ = null;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[153], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			r2 = GetOptionRect(1);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[62], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[232], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
		}
		r2 = new Rect(0, 50, 600, 30);
		mS_.TextCenter(GetRectScale(r2), mS_.tS_.rooms[2], optionsScale * 22f, true, mS_.colors[0], Color.black);
	}

	/// <summary>
	/// Menus for typ 6 and 7 contain only the button that hands this object to
	/// mS_.roomAbreissenObject, plus the title.
	/// </summary>
	public virtual void GUI_WC_Options()
	{
		Rect r2 = new Rect();
		r2 = new Rect(200, 140, 200, 40);
		if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[36], buttonTexture, buttonTexturePressed, 16, Color.white))
		{
			mS_.ResetScale();
			mS_.menuState = 36;
			mS_.roomAbreissenObject = gameObject;
		}
		if (!(optionsScale <= 0.5f))
		{
			mS_.TextCenter(r2, mS_.tS_.text[68], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
		}
		r2 = new Rect(0, 50, 600, 30);
		mS_.TextCenter(GetRectScale(r2), mS_.tS_.rooms[6], optionsScale * 22f, true, mS_.colors[0], Color.black);
	}

	public virtual void GUI_Aufenthaltsraum_Options()
	{
		Rect r2 = new Rect();
		r2 = new Rect(200, 140, 200, 40);
		if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[36], buttonTexture, buttonTexturePressed, 16, Color.white))
		{
			mS_.ResetScale();
			mS_.menuState = 36;
			mS_.roomAbreissenObject = gameObject;
		}
		if (!(optionsScale <= 0.5f))
		{
			mS_.TextCenter(r2, mS_.tS_.text[68], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
		}
		r2 = new Rect(0, 50, 600, 30);
		mS_.TextCenter(GetRectScale(r2), mS_.tS_.rooms[7], optionsScale * 22f, true, mS_.colors[0], Color.black);
	}

	/// <summary>
	/// Menu for typ 9. Slot 2 toggles hosting: with serverID -1 it opens menu state 91, otherwise
	/// it calls mS_.mmoS_.BeendeHosting() and closes the menu. In both cases ID is first written to
	/// mS_.mmoS_.selectedRoomID.
	/// </summary>
	public virtual void GUI_Serverraum_Options()
	{
		Rect r2 = new Rect();
		r2 = GetOptionRect(2);
		if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[66], buttonTexture, buttonTexturePressed, 16, Color.white))
		{
			mS_.ResetScale();
			mS_.mmoS_.selectedRoomID = ID;
			if (serverID == -1)
			{
				mS_.menuState = 91;
			}
			else
			{
				mS_.mmoS_.BeendeHosting();
				showOptions = false;
			}
		}
		if (!(optionsScale <= 0.5f))
		{
			mS_.TextCenter(r2, serverID == -1 ? mS_.tS_.text[246] : mS_.tS_.text[273], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
		}
		// The remaining buttons, including the offline toggle and the roomAbreissenObject button,
		// only appear while this room is not hosting.
		if (serverID == -1)
		{
			r2 = GetOptionRect(0);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[69], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 92;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[274], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
			if (!serverOffline)
			{
				r2 = GetOptionRect(1);
				if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[13], buttonTexture, buttonTexturePressed, 16, Color.white))
				{
					mS_.ResetScale();
					serverOffline = true;
					showOptions = false;
				}
				if (!(optionsScale <= 0.5f))
				{
					mS_.TextCenter(r2, mS_.tS_.text[293], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
				}
			}
			else
			{
				r2 = GetOptionRect(1);
				if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[13], buttonTexture, buttonTexturePressed, 16, Color.white))
				{
					mS_.ResetScale();
					serverOffline = false;
					showOptions = false;
				}
				if (!(optionsScale <= 0.5f))
				{
					mS_.TextCenter(r2, mS_.tS_.text[292], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
				}
			}
			r2 = GetOptionRect(4);
			if (mS_.ButtonColor(GetRectScale(r2), string.Empty, mS_.tS_.hints[36], buttonTexture, buttonTexturePressed, 16, Color.white))
			{
				mS_.ResetScale();
				mS_.menuState = 36;
				mS_.roomAbreissenObject = gameObject;
			}
			if (!(optionsScale <= 0.5f))
			{
				mS_.TextCenter(r2, mS_.tS_.text[68], optionsScale * 16f, true, new Color(1, 1, 1, optionsScale), Color.black);
			}
		}
		r2 = new Rect(0, 50, 600, 30);
		mS_.TextCenter(GetRectScale(r2), mS_.tS_.rooms[9], optionsScale * 22f, true, mS_.colors[0], Color.black);
	}

	/// <summary>
	/// Scales a rect about its own centre. For example, (65, 87, 200, 40) at optionsScale 0.5
	/// becomes width 100 and height 20 at x = 65 + 100 - 50 = 115 and y = 87 + 20 - 10 = 97. At
	/// scale 0 the rect collapses to its centre point.
	/// </summary>
	public virtual Rect GetRectScale(Rect r)
	{
		Rect r2 = r;
		r2.width = r2.width * optionsScale;
		r2.height = r2.height * optionsScale;
		r2.x = r.x + r.width * 0.5f - r2.width * 0.5f;
		r2.y = r.y + r.height * 0.5f - r2.height * 0.5f;
		return r2;
	}

	/// <summary>
	/// Clears showOptions on every object tagged "Room". Each such object is cast to roomScript.
	/// </summary>
	public virtual void CloseAllOptions()
	{
		GameObject[] tempRooms = GameObject.FindGameObjectsWithTag("Room");
		roomScript rS_;
		int i = 0;
		for (int tempLength = tempRooms.Length; i < tempLength; i++)
		{
			rS_ = (roomScript)tempRooms[i].GetComponent( typeof( roomScript ) );
			rS_.showOptions = false;
		}
	}

	/// <summary>
	/// Commits the room to the grid. A 100 by 100 scratch map gets 1 on every cell of the inclusive
	/// rectangle and then ID on the interior. For example, posX 10 and sizeX 4 give border columns
	/// 10..14 and interior 11..13. Non-zero cells are copied into mS_.mapArray, walls are built,
	/// and the layout can be rescanned for pathfinding.
	/// </summary>
	public virtual void CreateRoom(bool newPath)
	{
		// A zero width leaves the room unplaced and does nothing. A zero sizeZ matches none of the
		// four sign cases below, so no cell would be marked.
		if (sizeX == 0)
		{
			return;
		}
		if (!mS_)
		{
			mS_ = (mainScript)GameObject.Find("Main").GetComponent( typeof( mainScript ) );
		}
		int x = 0;
		int z = 0;
		// Old walls are removed first so that calling this again, for example after moving the
		// room, does not stack duplicate walls.
		RemoveMyWalls();
		int[,] tempMap = (int[,])System.Array.CreateInstance(typeof(int), new int[]{100, 100});
		// Each sign combination walks from the start corner toward posX + sizeX and posZ + sizeZ
		// inclusive, so rooms dragged in any direction cover the same cells.
		if (sizeX > 0 && sizeZ > 0)
		{
			for (x = posX; x <= posX + sizeX; x++)
			{
				for (z = posZ; z <= posZ + sizeZ; z++)
				{
					tempMap[x, z] = 1;
				}
			}
		}
		if (sizeX < 0 && sizeZ > 0)
		{
			for (x = posX; x >= posX + sizeX; x--)
			{
				for (z = posZ; z <= posZ + sizeZ; z++)
				{
					tempMap[x, z] = 1;
				}
			}
		}
		if (sizeX > 0 && sizeZ < 0)
		{
			for (x = posX; x <= posX + sizeX; x++)
			{
				for (z = posZ; z >= posZ + sizeZ; z--)
				{
					tempMap[x, z] = 1;
				}
			}
		}
		if (sizeX < 0 && sizeZ < 0)
		{
			for (x = posX; x >= posX + sizeX; x--)
			{
				for (z = posZ; z >= posZ + sizeZ; z--)
				{
					tempMap[x, z] = 1;
				}
			}
		}
		// Interior cells, one cell in from every side, are overwritten with ID. SetWalls relies on
		// the difference between 1 (border) and ID (inside) to orient each wall.
		if (sizeX > 0 && sizeZ > 0)
		{
			for (x = posX + 1; x <= posX + sizeX - 1; x++)
			{
				for (z = posZ + 1; z <= posZ + sizeZ - 1; z++)
				{
					tempMap[x, z] = ID;
				}
			}
		}
		if (sizeX < 0 && sizeZ > 0)
		{
			for (x = posX - 1; x >= posX + sizeX + 1; x--)
			{
				for (z = posZ + 1; z <= posZ + sizeZ - 1; z++)
				{
					tempMap[x, z] = ID;
				}
			}
		}
		if (sizeX > 0 && sizeZ < 0)
		{
			for (x = posX + 1; x <= posX + sizeX - 1; x++)
			{
				for (z = posZ - 1; z >= posZ + sizeZ + 1; z--)
				{
					tempMap[x, z] = ID;
				}
			}
		}
		if (sizeX < 0 && sizeZ < 0)
		{
			for (x = posX - 1; x >= posX + sizeX + 1; x--)
			{
				for (z = posZ - 1; z >= posZ + sizeZ + 1; z--)
				{
					tempMap[x, z] = ID;
				}
			}
		}
		// Only marked cells are written, so other rooms' entries in mS_.mapArray stay intact.
		for (x = 0; x <= 99; x++)
		{
			for (z = 0; z <= 99; z++)
			{
				if (tempMap[x, z] != 0)
				{
					mS_.mapArray[x, z] = tempMap[x, z];
				}
			}
		}
		// The door cell and its four neighbours are set to 3 in mS_.mapArray, which crosses the
		// border ring on both sides. CreateGroundTiles clears the same five cells again.
		if (doorX > 0 && doorZ > 0)
		{
			Debug.Log("SetDoor()");
			mS_.mapArray[doorX, doorZ] = 3;
			mS_.mapArray[doorX - 1, doorZ] = 3;
			mS_.mapArray[doorX + 1, doorZ] = 3;
			mS_.mapArray[doorX, doorZ - 1] = 3;
			mS_.mapArray[doorX, doorZ + 1] = 3;
		}
		SetWalls(tempMap, prefabGround, prefabWallNormal, prefabWallEcke, prefabDoor_End, false);
		// Moves the child named "Text" to the room centre at floor height and scales it with the
		// width. For example, sizeX 10 gives a scale of 0.3.
		Transform trT = gameObject.transform.FindChild("Text");
		if (trT)
		{
			Vector3 pos = trT.position;
			pos.x = posX + sizeX * 0.5f;
			trT.position = pos;
			pos = trT.position;
			pos.y = 0f;
			trT.position = pos;
			pos = trT.position;
			pos.z = posZ + sizeZ * 0.5f;
			trT.position = pos;
			float scale = Mathf.Abs(sizeX * 0.03f);
			trT.localScale = new Vector3(scale, scale, scale);
		}
		if (newPath == true)
		{
			// Rescans the pathfinding graph so the new walls and door are taken into account.
			// Callers pass false to skip the rescan.
			AstarPath.active.Scan();
		}
		placed = true;
	}

	/// <summary>
	/// Removes up to 100 children named WALL_ plus ID. Each is renamed before Destroy because Unity
	/// destroys objects only at the end of the frame, and without the rename FindChild would keep
	/// returning the same child.
	/// </summary>
	public virtual void RemoveMyWalls()
	{
		int i = 0;
		for (i = 0; i < 100; i++)
		{
			Transform tr = transform.FindChild("WALL_" + ID.ToString());
			if (tr)
			{
				tr.gameObject.name = "Destroyed";
				UnityEngine.Object.Destroy(tr.gameObject);
			}
			else
			{
				break;
			}
		}
	}

	/// <summary>
	/// Builds the drag preview without touching mS_.mapArray. It returns true when the footprint is
	/// invalid, meaning any covered cell is already non-zero or either side spans fewer than 2
	/// cells. The result also decides whether the _Vorschau or the _Fail prefabs are used.
	/// </summary>
	public virtual bool CreateRoomVorschau()
	{
		bool notValid = false;
		int x = 0;
		int z = 0;
		// Old preview pieces are found by the "WallShow" tag and destroyed with a short delay
		// before the new set is created.
		GameObject[] objList = GameObject.FindGameObjectsWithTag("WallShow");
		int i = 0;
		for (int tempLength = objList.Length; i < tempLength; i++)
		{
			UnityEngine.Object.Destroy(objList[i], 0.01f);
		}
		int[,] tempMap = (int[,])System.Array.CreateInstance(typeof(int), new int[]{100, 100});
		if (sizeX > 0 && sizeZ > 0)
		{
			for (x = posX; x <= posX + sizeX; x++)
			{
				for (z = posZ; z <= posZ + sizeZ; z++)
				{
					if (mS_.mapArray[x, z] != 0)
					{
						notValid = true;
					}
					tempMap[x, z] = 1;
				}
			}
		}
		if (sizeX < 0 && sizeZ > 0)
		{
			for (x = posX; x >= posX + sizeX; x--)
			{
				for (z = posZ; z <= posZ + sizeZ; z++)
				{
					if (mS_.mapArray[x, z] != 0)
					{
						notValid = true;
					}
					tempMap[x, z] = 1;
				}
			}
		}
		if (sizeX > 0 && sizeZ < 0)
		{
			for (x = posX; x <= posX + sizeX; x++)
			{
				for (z = posZ; z >= posZ + sizeZ; z--)
				{
					if (mS_.mapArray[x, z] != 0)
					{
						notValid = true;
					}
					tempMap[x, z] = 1;
				}
			}
		}
		if (sizeX < 0 && sizeZ < 0)
		{
			for (x = posX; x >= posX + sizeX; x--)
			{
				for (z = posZ; z >= posZ + sizeZ; z--)
				{
					if (mS_.mapArray[x, z] != 0)
					{
						notValid = true;
					}
					tempMap[x, z] = 1;
				}
			}
		}
		if (sizeX > 0 && sizeZ > 0)
		{
			for (x = posX + 1; x <= posX + sizeX - 1; x++)
			{
				for (z = posZ + 1; z <= posZ + sizeZ - 1; z++)
				{
					tempMap[x, z] = ID;
				}
			}
		}
		if (sizeX < 0 && sizeZ > 0)
		{
			for (x = posX - 1; x >= posX + sizeX + 1; x--)
			{
				for (z = posZ + 1; z <= posZ + sizeZ - 1; z++)
				{
					tempMap[x, z] = ID;
				}
			}
		}
		if (sizeX > 0 && sizeZ < 0)
		{
			for (x = posX + 1; x <= posX + sizeX - 1; x++)
			{
				for (z = posZ - 1; z >= posZ + sizeZ + 1; z--)
				{
					tempMap[x, z] = ID;
				}
			}
		}
		if (sizeX < 0 && sizeZ < 0)
		{
			for (x = posX - 1; x >= posX + sizeX + 1; x--)
			{
				for (z = posZ - 1; z >= posZ + sizeZ + 1; z--)
				{
					tempMap[x, z] = ID;
				}
			}
		}
		// Rejects footprints narrower than 2 in either direction.
		if (Mathf.Abs(sizeX) < 2 || Mathf.Abs(sizeZ) < 2)
		{
			notValid = true;
		}
		if (!notValid)
		{
			SetWalls(tempMap, prefabGround_Vorschau, prefabWallNormal_Vorschau, prefabWallEcke_Vorschau, prefabDoor_End, true);
		}
		else
		{
			SetWalls(tempMap, prefabGround_Fail, prefabWallNormal_Fail, prefabWallEcke_Fail, prefabDoor_End, true);
		}
		return notValid;
	}

	/// <summary>
	/// Scans cells 1..98 so that every neighbour index stays inside the 100 by 100 map. Every cell
	/// holding 1 or ID gets a ground piece. Border cells (1) get a straight wall when the two
	/// neighbours along the wall are 1, the outside neighbour is 0 and the inside neighbour is ID;
	/// the door prefab replaces it at (doorX, doorZ). Border cells get a corner piece when two
	/// adjacent neighbours are 0. Each case sets its own rotation.
	/// </summary>
	public virtual void SetWalls(int[,] arr, GameObject ground, GameObject normal, GameObject edge, GameObject door, bool vorschau)
	{
		int x = 0;
		int z = 0;
		for (x = 1; x < 99; x++)
		{
			for (z = 1; z < 99; z++)
			{
				GameObject obj;
				if (arr[x, z] == 1 || arr[x, z] == ID)
				{
					// Placing for real removes the map ground tile underneath each piece; previews
					// leave the map ground in place.
					if (!vorschau)
					{
						RemoveGroundTile(new Vector3(x, 0, z));
					}
					obj = (GameObject)UnityEngine.Object.Instantiate(ground, new Vector3(x, 0, z), Quaternion.identity);
					obj.transform.eulerAngles = new Vector3(0, 0, 0);
					obj.transform.parent = transform;
					obj.name = "GROUND_" + ID.ToString();
				}
				// For example, in a room from (10,10) to (14,13), cell (12,10) has border
				// neighbours (11,10) and (13,10), 0 at (12,9) and ID at (12,11), so it gets the
				// wall rotated (-90, 0, 0).
				if (arr[x, z] == 1 && arr[x - 1, z] == 1 && arr[x + 1, z] == 1 && arr[x, z - 1] == 0 && arr[x, z + 1] == ID)
				{
					if (!vorschau)
					{
						RemoveGroundTile(new Vector3(x, 0, z));
					}
					if (x == doorX && z == doorZ)
					{
						obj = (GameObject)UnityEngine.Object.Instantiate(door, new Vector3(x, 0, z), Quaternion.identity);
					}
					else
					{
						obj = (GameObject)UnityEngine.Object.Instantiate(normal, new Vector3(x, 0, z), Quaternion.identity);
					}
					obj.transform.eulerAngles = new Vector3(-90, 0, 0);
					obj.transform.parent = transform;
					obj.name = "WALL_" + ID.ToString();
				}
				if (arr[x, z] == 1 && arr[x - 1, z] == 1 && arr[x + 1, z] == 1 && arr[x, z - 1] == ID && arr[x, z + 1] == 0)
				{
					if (!vorschau)
					{
						RemoveGroundTile(new Vector3(x, 0, z));
					}
					if (x == doorX && z == doorZ)
					{
						obj = (GameObject)UnityEngine.Object.Instantiate(door, new Vector3(x, 0, z), Quaternion.identity);
					}
					else
					{
						obj = (GameObject)UnityEngine.Object.Instantiate(normal, new Vector3(x, 0, z), Quaternion.identity);
					}
					obj.transform.eulerAngles = new Vector3(-90, 180, 0);
					obj.transform.parent = transform;
					obj.name = "WALL_" + ID.ToString();
				}
				if (arr[x, z] == 1 && arr[x, z - 1] == 1 && arr[x, z + 1] == 1 && arr[x - 1, z] == ID && arr[x + 1, z] == 0)
				{
					if (!vorschau)
					{
						RemoveGroundTile(new Vector3(x, 0, z));
					}
					if (x == doorX && z == doorZ)
					{
						obj = (GameObject)UnityEngine.Object.Instantiate(door, new Vector3(x, 0, z), Quaternion.identity);
					}
					else
					{
						obj = (GameObject)UnityEngine.Object.Instantiate(normal, new Vector3(x, 0, z), Quaternion.identity);
					}
					obj.transform.eulerAngles = new Vector3(-90, 270, 0);
					obj.transform.parent = transform;
					obj.name = "WALL_" + ID.ToString();
				}
				if (arr[x, z] == 1 && arr[x, z - 1] == 1 && arr[x, z + 1] == 1 && arr[x - 1, z] == 0 && arr[x + 1, z] == ID)
				{
					if (!vorschau)
					{
						RemoveGroundTile(new Vector3(x, 0, z));
					}
					if (x == doorX && z == doorZ)
					{
						obj = (GameObject)UnityEngine.Object.Instantiate(door, new Vector3(x, 0, z), Quaternion.identity);
					}
					else
					{
						obj = (GameObject)UnityEngine.Object.Instantiate(normal, new Vector3(x, 0, z), Quaternion.identity);
					}
					obj.transform.eulerAngles = new Vector3(-90, 90, 0);
					obj.transform.parent = transform;
					obj.name = "WALL_" + ID.ToString();
				}
				// Corner test. For example, cell (10,10) of the room above has 0 to the left and
				// below and 1 to the right and above, so it gets the corner piece rotated (-90,
				// 90, 0).
				if (arr[x, z] == 1 && arr[x - 1, z] == 0 && arr[x + 1, z] == 1 && arr[x, z - 1] == 0 && arr[x, z + 1] == 1)
				{
					if (!vorschau)
					{
						RemoveGroundTile(new Vector3(x, 0, z));
					}
					obj = (GameObject)UnityEngine.Object.Instantiate(edge, new Vector3(x, 0, z), Quaternion.identity);
					obj.transform.eulerAngles = new Vector3(-90, 90, 0);
					obj.transform.parent = transform;
					obj.name = "WALL_" + ID.ToString();
				}
				if (arr[x, z] == 1 && arr[x - 1, z] == 0 && arr[x + 1, z] == 1 && arr[x, z - 1] == 1 && arr[x, z + 1] == 0)
				{
					if (!vorschau)
					{
						RemoveGroundTile(new Vector3(x, 0, z));
					}
					obj = (GameObject)UnityEngine.Object.Instantiate(edge, new Vector3(x, 0, z), Quaternion.identity);
					obj.transform.eulerAngles = new Vector3(-90, 180, 0);
					obj.transform.parent = transform;
					obj.name = "WALL_" + ID.ToString();
				}
				if (arr[x, z] == 1 && arr[x - 1, z] == 1 && arr[x + 1, z] == 0 && arr[x, z - 1] == 0 && arr[x, z + 1] == 1)
				{
					if (!vorschau)
					{
						RemoveGroundTile(new Vector3(x, 0, z));
					}
					obj = (GameObject)UnityEngine.Object.Instantiate(edge, new Vector3(x, 0, z), Quaternion.identity);
					obj.transform.eulerAngles = new Vector3(-90, 0, 0);
					obj.transform.parent = transform;
					obj.name = "WALL_" + ID.ToString();
				}
				if (arr[x, z] == 1 && arr[x - 1, z] == 1 && arr[x + 1, z] == 0 && arr[x, z - 1] == 1 && arr[x, z + 1] == 0)
				{
					if (!vorschau)
					{
						RemoveGroundTile(new Vector3(x, 0, z));
					}
					obj = (GameObject)UnityEngine.Object.Instantiate(edge, new Vector3(x, 0, z), Quaternion.identity);
					obj.transform.eulerAngles = new Vector3(-90, 270, 0);
					obj.transform.parent = transform;
					obj.name = "WALL_" + ID.ToString();
				}
			}
		}
	}

	/// <summary>
	/// Destroys only the first "Ground"-tagged object at exactly this position. Unity's Vector3
	/// equality tolerates tiny float error, and tiles sit on whole-number coordinates.
	/// </summary>
	public virtual void RemoveGroundTile(Vector3 pos)
	{
		GameObject[] objList = GameObject.FindGameObjectsWithTag("Ground");
		int i = 0;
		for (int tempLength = objList.Length; i < tempLength; i++)
		{
			if (objList[i].transform.position == pos)
			{
				UnityEngine.Object.Destroy(objList[i]);
				break;
			}
		}
	}

	/// <summary>
	/// Reverse of CreateRoom's grid marking. Every cell of the inclusive rectangle is reset to 0 in
	/// mS_.mapArray and gets a fresh map ground tile. The same sign cases apply, so a zero sizeZ
	/// again covers no cells.
	/// </summary>
	public virtual void CreateGroundTiles()
	{
		Debug.Log("CreateGroundTiles() " + posX.ToString() + "," + posZ.ToString() + " / " + sizeX.ToString() + "," + sizeZ.ToString());
		int x = 0;
		int z = 0;
		if (sizeX > 0 && sizeZ > 0)
		{
			for (x = posX; x <= posX + sizeX; x++)
			{
				for (z = posZ; z <= posZ + sizeZ; z++)
				{
					mS_.mapArray[x, z] = 0;
					CreateGroundTile(new Vector3(x, 0, z));
				}
			}
		}
		if (sizeX < 0 && sizeZ > 0)
		{
			for (x = posX; x >= posX + sizeX; x--)
			{
				for (z = posZ; z <= posZ + sizeZ; z++)
				{
					mS_.mapArray[x, z] = 0;
					CreateGroundTile(new Vector3(x, 0, z));
				}
			}
		}
		if (sizeX > 0 && sizeZ < 0)
		{
			for (x = posX; x <= posX + sizeX; x++)
			{
				for (z = posZ; z >= posZ + sizeZ; z--)
				{
					mS_.mapArray[x, z] = 0;
					CreateGroundTile(new Vector3(x, 0, z));
				}
			}
		}
		if (sizeX < 0 && sizeZ < 0)
		{
			for (x = posX; x >= posX + sizeX; x--)
			{
				for (z = posZ; z >= posZ + sizeZ; z--)
				{
					mS_.mapArray[x, z] = 0;
					CreateGroundTile(new Vector3(x, 0, z));
				}
			}
		}
		// Clears the five door cells even when doorX or doorZ is 0, since this check only looks at
		// sizeX.
		if (sizeX != 0)
		{
			mS_.mapArray[doorX, doorZ] = 0;
			mS_.mapArray[doorX - 1, doorZ] = 0;
			mS_.mapArray[doorX + 1, doorZ] = 0;
			mS_.mapArray[doorX, doorZ - 1] = 0;
			mS_.mapArray[doorX, doorZ + 1] = 0;
		}
	}

	/// <summary>
	/// Spawns one mS_.prefabMapGround tile rotated 270 degrees about x. It is named "ground" and
	/// placed under mS_.mapGroundParent when that object exists.
	/// </summary>
	public virtual void CreateGroundTile(Vector3 pos)
	{
		GameObject obj = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabMapGround, pos, Quaternion.identity);
		obj.transform.eulerAngles = new Vector3(270, 0, 0);
		if (mS_.mapGroundParent)
		{
			obj.transform.parent = mS_.mapGroundParent.transform;
		}
		obj.name = "ground";
	}

	/// <summary>
	/// Restores the grid and ground tiles before destroying the room, because after Destroy the
	/// room's pos and size values would no longer be reachable.
	/// </summary>
	public virtual void RoomAbreissen()
	{
		CreateGroundTiles();
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
