/*
 * Saves the running game into a numbered slot file through the ES2 writer and reader, and rebuilds
 * the game from that file. SaveBuffer deletes the slot file, and then each Save step finds the
 * scene objects under one tag and writes their fields, either under indexed tags or packed into
 * int, float, bool and string arrays. LoadBuffer opens the same file and runs the matching Load
 * steps, which instantiate prefabs and copy the stored values back. Some sections store a count
 * tag; the others are read by probing index 0, 1, 2 and so on until a tag is missing. Start sets
 * the component references used here, and every other method depends on them.
 */
using System;
using System.Text;
using UnityEngine;

[Serializable]
public class saveScript : MonoBehaviour
{
	/// <summary>
	/// Central game state. The globals are read from and written to its fields, and it also
	/// supplies the prefab lists and the date text.
	/// </summary>
	private mainScript mS_;

	/// <summary>
	/// Used only for its training_projahr array, which is saved under the "trainingseinheiten" tag.
	/// </summary>
	private trainingScript trainS_;

	/// <summary>
	/// Supplies prefabRooms, which is indexed directly by the saved room type when rooms are
	/// rebuilt.
	/// </summary>
	private buildRoomScript brS_;

	/// <summary>
	/// Supplies prefabObject, which is indexed by the saved object type minus one.
	/// </summary>
	private buildObjectScript boS_;

	/// <summary>
	/// Assigned in SaveBuffer. The Save steps receive it as a parameter that shadows this field.
	/// </summary>
	private ES2Writer writer;

	/// <summary>
	/// Reassigned by LoadScene, LoadSlot and LoadBuffer. Each method that creates a reader also
	/// disposes it, so between calls this field holds a disposed reader or null.
	/// </summary>
	private ES2Reader reader;

	/// <summary>
	/// Looks up the four helper components on this same GameObject. The methods below use these
	/// fields without null checks, so all four must be attached.
	/// </summary>
	public virtual void Start()
	{
		mS_ = (mainScript) GetComponent(typeof(mainScript));
		trainS_ = (trainingScript) GetComponent(typeof(trainingScript));
		brS_ = (buildRoomScript) GetComponent(typeof(buildRoomScript));
		boS_ = (buildObjectScript) GetComponent(typeof(buildObjectScript));
	}

	/// <summary>
	/// Opens slot i only to read the stored scene name, then requests a switch to that scene. None
	/// of the other saved state is applied here.
	/// </summary>
	public virtual void LoadScene(int i)
	{
		// Slot files follow the pattern savegame<i>.txt, so i = 3 gives savegame3.txt. LoadSlot,
		// SaveBuffer and LoadBuffer build the same name and must stay in step with this pattern.
		string tag = new StringBuilder("savegame").Append(i).Append(".txt").ToString();
		reader = ES2Reader.Create(tag);
		// SaveGlobals writes this tag from the loaded level name, and LoadGlobals never reads it
		// back.
		string sceneName = reader.Read<string>("scene");
		// The reader is closed before the scene change is requested.
		reader.Dispose();
		Application.LoadLevel(sceneName);
	}

	/// <summary>
	/// Returns a one-line label for slot i. The label is "---" when the slot file does not exist;
	/// otherwise it is the player name, the company name and a bracketed date that mS_.GetDatum
	/// builds from the saved year, month and week.
	/// </summary>
	public virtual string LoadSlot(int i)
	{
		string tag = new StringBuilder("savegame").Append(i).Append(".txt").ToString();
		// The existence check keeps an empty slot from reaching ES2Reader.Create, so nothing is
		// opened for it.
		if (!ES2.Exists(tag))
		{
			return "---";
		}
		reader = ES2Reader.Create(tag);
		string playerName = reader.Read<string>("playerName");
		string companyName = reader.Read<string>("companyName");
		// jahr, monat and woche are the same date tags that SaveGlobals writes.
		int year = reader.Read<int>("jahr");
		int month = reader.Read<int>("monat");
		int week = reader.Read<int>("woche");
		reader.Dispose();
		// With playerName "A", companyName "B" and GetDatum returning D, the result is "A / B
		// [D]".
		return new StringBuilder(playerName).Append(" / ").Append(companyName).Append(" [").Append(mS_.GetDatum(year, month, week)).Append("]").ToString();
	}

	/// <summary>
	/// Writes the whole game to slot i through one writer. Every Save step adds its own tags, and
	/// the file is committed by writer.Save only after all steps have run.
	/// </summary>
	public virtual void SaveBuffer(int i)
	{
		string filename = new StringBuilder("savegame").Append(i).Append(".txt").ToString();
		// Removes the old file first so the new one holds only the tags written below. The probing
		// loaders stop at the first missing index, so indexed tags left over from an earlier save
		// with more entries must not remain.
		ES2.Delete(filename);
		writer = ES2Writer.Create(filename);
		// This call order only sets where the tags sit in the file. LoadBuffer fetches them by tag
		// name in a different order.
		SaveGlobals(writer);
		SavePublisher(writer);
		SaveGames(writer);
		SaveCharacters(writer);
		SavePlatforms(writer);
		SaveEngines(writer);
		SaveAuftraege(writer);
		SaveForschung(writer);
		SaveFanaktion(writer);
		SaveTraining(writer);
		SaveMarketing(writer);
		SaveRooms(writer);
		SaveObjects(writer);
		// Save commits the tags and Dispose releases the writer. If any step above throws, neither
		// line runs and no log is written.
		writer.Save();
		writer.Dispose();
		Debug.Log("Save Complete");
	}

	/// <summary>
	/// Rebuilds game state from slot i by running every Load step on a single reader. Most sections
	/// instantiate new objects, and nothing already in the scene is removed. Publishers are the
	/// exception: they are updated in place.
	/// </summary>
	public virtual void LoadBuffer(int i)
	{
		string filename = new StringBuilder("savegame").Append(i).Append(".txt").ToString();
		reader = ES2Reader.Create(filename);
		try
		{
			// Reads are by tag, so this order need not match SaveBuffer's. It decides which
			// objects already exist when each prefab is instantiated, and characters are created
			// last.
			LoadGlobals(reader, filename);
			// filename is passed on because the probing loaders build "filename?tag=..." paths for
			// ES2.Exists.
			LoadPublisher(reader, filename);
			LoadPlatforms(reader, filename);
			LoadGames(reader, filename);
			LoadEngines(reader, filename);
			LoadAuftraege(reader, filename);
			LoadForschung(reader, filename);
			LoadFanaktion(reader, filename);
			LoadTraining(reader, filename);
			LoadMarketing(reader, filename);
			LoadRooms(reader, filename);
			LoadObjects(reader, filename);
			LoadCharacters(reader, filename);
		}
		finally
		{
			// The finally block closes the reader even when a step throws. The exception still
			// propagates, so the log line and the market share pass below are skipped.
			reader.Dispose();
		}
		Debug.Log("Load Complete");
		// After loading, every Platform-tagged object recomputes its market share, including the
		// platforms that LoadPlatforms just created.
		GameObject[] platforms = GameObject.FindGameObjectsWithTag("Platform");
		foreach (GameObject platform in platforms)
		{
			platformScript platformScript = (platformScript) platform.GetComponent(typeof(platformScript));
			platformScript.GetMarketshare();
		}
	}

	/// <summary>
	/// Writes the object count under objekt_anzahl. It then writes one 8-int array and one 1-float
	/// array per Object-tagged GameObject, keyed by a running index rather than by the object's ID.
	/// </summary>
	public virtual void SaveObjects(ES2Writer writer)
	{
		// This running index goes from 0 to count-1 and matches the loop counter that LoadObjects
		// uses to rebuild the tag names.
		int index = 0;
		GameObject[] objects = GameObject.FindGameObjectsWithTag("Object");
		// LoadObjects loops over this count instead of probing, so the count and the number of
		// written array pairs must agree.
		writer.Write<int>(objects.Length, "objekt_anzahl");
		objectScript objectScript;
		int[] intData;
		float[] floatData;
		foreach (GameObject gameObject in objects)
		{
			objectScript = (objectScript) gameObject.GetComponent(typeof(objectScript));
			// Int layout: 0 ID, 1 roomID, 2 typ, 3 posX, 4 posZ, 5 rot, 6 workerID, 7 selObj.
			// LoadObjects reads by the same positions, so inserting a field shifts every later
			// slot and breaks existing save files.
			intData = new int[8];
			floatData = new float[1];
			intData[0] = objectScript.ID;
			intData[1] = objectScript.roomID;
			intData[2] = objectScript.typ;
			intData[3] = objectScript.posX;
			intData[4] = objectScript.posZ;
			intData[5] = objectScript.rot;
			intData[6] = objectScript.workerID;
			intData[7] = objectScript.selObj;
			floatData[0] = objectScript.arbeitsfortschritt;
			writer.Write<int>(intData, new StringBuilder("obj_dataI_").Append(index).ToString());
			writer.Write<float>(floatData, new StringBuilder("obj_dataF_").Append(index).ToString());
			index++;
		}
	}

	/// <summary>
	/// Creates one object per saved record from the prefab for its type, then restores its fields.
	/// It places the object with SetObjectAtLoading and passes it to SetLayer_ObjectGFXFalse, then
	/// rescans pathfinding once after all objects exist.
	/// </summary>
	public virtual void LoadObjects(ES2Reader reader, string filename)
	{
		GameObject gameObject = null;
		int count = reader.Read<int>("objekt_anzahl");
		for (int i = 0; i < count; i++)
		{
			int[] intData = new int[8];
			float[] floatData = new float[1];
			// Reads the packed arrays that SaveObjects wrote under the same index i.
			intData = reader.ReadArray<int>(new StringBuilder("obj_dataI_").Append(i).ToString());
			floatData = reader.ReadArray<float>(new StringBuilder("obj_dataF_").Append(i).ToString());
			// Saved types start at 1, so typ 3 selects prefabObject[2]. The object spawns at the
			// origin, and its real position comes from SetObjectAtLoading below.
			gameObject = (GameObject) UnityEngine.Object.Instantiate(boS_.prefabObject[intData[2] - 1], new Vector3(0f, 0f, 0f), Quaternion.identity);
			// The instance name carries the saved ID, so ID 17 gives OBJECT_17.
			gameObject.name = new StringBuilder("OBJECT_").Append(intData[0]).ToString();
			objectScript objectScript = (objectScript) gameObject.GetComponent(typeof(objectScript));
			objectScript.ID = intData[0];
			objectScript.roomID = intData[1];
			objectScript.typ = intData[2];
			objectScript.posX = intData[3];
			objectScript.posZ = intData[4];
			objectScript.rot = intData[5];
			objectScript.selObj = intData[7];
			objectScript.arbeitsfortschritt = floatData[0];
			// The arguments come from the fields assigned just above, so those assignments must
			// stay before this call.
			objectScript.SetObjectAtLoading(objectScript.posX, objectScript.posZ, objectScript.rot, objectScript.roomID);
			// Uses the boS_ reached through mS_, not this component's own boS_ field.
			mS_.boS_.SetLayer_ObjectGFXFalse(gameObject);
		}
		// Runs one scan of the A* pathfinding graphs after every object is placed, rather than one
		// scan per object. It runs even when objekt_anzahl is 0.
		AstarPath.active.Scan();
	}

	/// <summary>
	/// Uses the same scheme as SaveObjects: a count under room_anzahl, then per room a 20-int array
	/// under ro_dataI_n and a 1-bool array under ro_dataB_n.
	/// </summary>
	public virtual void SaveRooms(ES2Writer writer)
	{
		int index = 0;
		GameObject[] rooms = GameObject.FindGameObjectsWithTag("Room");
		writer.Write<int>(rooms.Length, "room_anzahl");
		roomScript roomScript;
		int[] intData;
		bool[] boolData;
		foreach (GameObject gameObject in rooms)
		{
			roomScript = (roomScript) gameObject.GetComponent(typeof(roomScript));
			// Int layout: 0 ID, 1 workID, 2 typ, 3 and 4 position, 5 and 6 size, 7 and 8 door, 9
			// amountWorkers, 10 to 16 the engine, forschen, auftrag, produktion, fanaktion,
			// training and marketing IDs, 17 produktionsMenge, 18 produziert, 19 serverVerbraucht.
			// The single bool is serverOffline.
			intData = new int[20];
			boolData = new bool[1];
			intData[0] = roomScript.ID;
			intData[1] = roomScript.workID;
			intData[2] = roomScript.typ;
			intData[3] = roomScript.posX;
			intData[4] = roomScript.posZ;
			intData[5] = roomScript.sizeX;
			intData[6] = roomScript.sizeZ;
			intData[7] = roomScript.doorX;
			intData[8] = roomScript.doorZ;
			intData[9] = roomScript.amountWorkers;
			intData[10] = roomScript.engineID;
			intData[11] = roomScript.forschenID;
			intData[12] = roomScript.auftragID;
			intData[13] = roomScript.produktionID;
			intData[14] = roomScript.fanaktionID;
			intData[15] = roomScript.trainingID;
			intData[16] = roomScript.marketingID;
			intData[17] = roomScript.produktionsMenge;
			intData[18] = roomScript.produziert;
			intData[19] = roomScript.serverVerbraucht;
			boolData[0] = roomScript.serverOffline;
			writer.Write<int>(intData, new StringBuilder("ro_dataI_").Append(index).ToString());
			writer.Write<bool>(boolData, new StringBuilder("ro_dataB_").Append(index).ToString());
			index++;
		}
	}

	/// <summary>
	/// Rebuilds rooms from the records that SaveRooms wrote, lets each room build itself through
	/// CreateRoom(false), then rescans pathfinding.
	/// </summary>
	public virtual void LoadRooms(ES2Reader reader, string filename)
	{
		GameObject gameObject = null;
		int count = reader.Read<int>("room_anzahl");
		for (int i = 0; i < count; i++)
		{
			int[] intData = new int[20];
			intData = reader.ReadArray<int>(new StringBuilder("ro_dataI_").Append(i).ToString());
			bool[] boolData = new bool[1];
			boolData = reader.ReadArray<bool>(new StringBuilder("ro_dataB_").Append(i).ToString());
			// A record with sizeX 0 is read but no room is created for it. For example, a record
			// with ID 4 and sizeX 0 is skipped, while the same record with sizeX 3 creates ROOM_4.
			if (intData[5] != 0)
			{
				// Unlike objects, room types index prefabRooms directly, so typ 2 selects
				// prefabRooms[2].
				gameObject = (GameObject) UnityEngine.Object.Instantiate(brS_.prefabRooms[intData[2]], new Vector3(0f, 0f, 0f), Quaternion.identity);
				gameObject.name = new StringBuilder("ROOM_").Append(intData[0]).ToString();
				roomScript roomScript = (roomScript) gameObject.GetComponent(typeof(roomScript));
				roomScript.ID = intData[0];
				roomScript.workID = intData[1];
				roomScript.typ = intData[2];
				roomScript.posX = intData[3];
				roomScript.posZ = intData[4];
				roomScript.sizeX = intData[5];
				roomScript.sizeZ = intData[6];
				roomScript.doorX = intData[7];
				roomScript.doorZ = intData[8];
				roomScript.amountWorkers = intData[9];
				roomScript.engineID = intData[10];
				roomScript.forschenID = intData[11];
				roomScript.auftragID = intData[12];
				roomScript.produktionID = intData[13];
				roomScript.fanaktionID = intData[14];
				roomScript.trainingID = intData[15];
				roomScript.marketingID = intData[16];
				roomScript.produktionsMenge = intData[17];
				roomScript.produziert = intData[18];
				roomScript.serverVerbraucht = intData[19];
				roomScript.serverOffline = boolData[0];
				// Called only after every field above has been assigned, so it sees the restored
				// values.
				roomScript.CreateRoom(false);
			}
		}
		// Rescans once after the loop, including when no room was created, for example when
		// room_anzahl is 0 or every size was 0.
		AstarPath.active.Scan();
	}

	/// <summary>
	/// Writes the single values and arrays held on mS_ under fixed tags. It also writes the event
	/// flags of mS_.eS_, the array of trainS_ and gamesNr of mS_.tS_.
	/// </summary>
	public virtual void SaveGlobals(ES2Writer writer)
	{
		// Only LoadScene reads this tag back.
		writer.Write<string>(Application.loadedLevelName, "scene");
		writer.Write<bool>(mS_.newGame, "newGame");
		writer.Write<int>(mS_.gameNummer, "gameNummer");
		writer.Write<int>(mS_.engineNummer, "engineNummer");
		writer.Write<int>(mS_.jahr, "jahr");
		writer.Write<int>(mS_.monat, "monat");
		writer.Write<int>(mS_.woche, "woche");
		writer.Write<float>(mS_.dateTimer, "dateTimer");
		writer.Write<string>(mS_.playerName, "playerName");
		writer.Write<string>(mS_.companyName, "companyName");
		// money is stored as a long and must be read back with Read<long>.
		writer.Write<long>(mS_.money, "money");
		writer.Write<int>(mS_.fans, "fans");
		writer.Write<int>(mS_.firmenLogo, "firmenLogo");
		writer.Write<int>(mS_.trendThema, "trendThema");
		writer.Write<int>(mS_.trendGenre, "trendGenre");
		writer.Write<int>(mS_.roomQualitaet, "roomQualitaet");
		writer.Write<int>(mS_.firmenStandort, "firmenStandort");
		writer.Write<int>(mS_.schwierigkeit, "schwierigkeit");
		writer.Write<int>(mS_.forschungsRoomID, "forschungsRoomID");
		writer.Write<bool>(mS_.bankrott, "bankrott");
		writer.Write<int>(mS_.rekord_pointsGameplay, "rekord_pointsGameplay");
		writer.Write<int>(mS_.rekord_pointsGrafik, "rekord_pointsGrafik");
		writer.Write<int>(mS_.rekord_pointsTechnik, "rekord_pointsTechnik");
		writer.Write<int>(mS_.rekord_pointsSound, "rekord_pointsSound");
		writer.Write<bool>(mS_.freischaltungRoomForschung, "freischaltungRoomForschung");
		writer.Write<bool>(mS_.freischaltungEngine, "freischaltungEngine");
		writer.Write<bool>(mS_.freischaltungNachfolger, "freischaltungNachfolger");
		writer.Write<bool>(mS_.freischaltungDevKits, "freischaltungDevKits");
		writer.Write<bool>(mS_.freischaltungKopierschutz, "freischaltungKopierschutz");
		writer.Write<bool>(mS_.freischaltungUntergenre, "freischaltungUntergenre");
		writer.Write<bool>(mS_.freischaltungLizenz, "freischaltungLizenz");
		writer.Write<bool>(mS_.freischaltungPlatform2, "freischaltungPlatform2");
		writer.Write<bool>(mS_.freischaltungPlatform3, "freischaltungPlatform3");
		writer.Write<bool>(mS_.freischaltungPlatform4, "freischaltungPlatform4");
		writer.Write<bool>(mS_.freischaltungRoomProduktion, "freischaltungRoomProduktion");
		writer.Write<bool>(mS_.freischaltungRoomMarketing, "freischaltungRoomMarketing");
		writer.Write<bool>(mS_.freischaltungRoomSupport, "freischaltungRoomSupport");
		writer.Write<bool>(mS_.freischaltungRoomAufenthaltsraum, "freischaltungRoomAufenthaltsraum");
		writer.Write<bool>(mS_.freischaltungRoomMotionCapturing, "freischaltungRoomMotionCapturing");
		writer.Write<bool>(mS_.freischaltungRoomServerRaum, "freischaltungRoomServerRaum");
		writer.Write<bool>(mS_.freischaltungRoomAlphaTesting, "freischaltungRoomAlphaTesting");
		writer.Write<bool>(mS_.freischaltungRoomSound, "freischaltungRoomSound");
		writer.Write<bool>(mS_.freischaltungRoomGrafik, "freischaltungRoomGrafik");
		writer.Write<bool>(mS_.freischaltungRoomTraining, "freischaltungRoomTraining");
		writer.Write<float>(mS_.mitarbeiterBeschwerde, "mitarbeiterBeschwerde");
		writer.Write<int>(mS_.mitarbeiterBeschwerdeID, "mitarbeiterBeschwerdeID");
		// From here on the values are arrays. They go through the array overload of Write<int> or
		// Write<bool>, and LoadGlobals reads them back with ReadArray.
		writer.Write<int>(mS_.lizenz, "lizenz");
		writer.Write<int>(mS_.lizenz_angebot, "lizenz_angebot");
		writer.Write<int>(mS_.kopierschutz_exist, "kopierschutz_exist");
		writer.Write<int>(mS_.kopierschutz_leistung, "kopierschutz_leistung");
		writer.Write<int>(mS_.kopierschutz, "kopierschutz");
		writer.Write<int>(mS_.forschung_Features, "forschung_Features");
		writer.Write<bool>(mS_.forschung_FeaturesExist, "forschung_FeaturesExist");
		writer.Write<int>(mS_.stars_Genre, "stars_Genre");
		writer.Write<int>(mS_.forschung_Genre, "forschung_Genre");
		writer.Write<bool>(mS_.forschung_GenreExist, "forschung_GenreExist");
		writer.Write<int>(mS_.stars_Themen, "stars_Themen");
		writer.Write<int>(mS_.forschung_themen, "forschung_themen");
		// The tag name "events" differs from the field name eventShown, and LoadGlobals uses the
		// same tag.
		writer.Write<bool>(mS_.eS_.eventShown, "events");
		// Stored as "trainingseinheiten" rather than under the field name.
		writer.Write<int>(trainS_.training_projahr, "trainingseinheiten");
		writer.Write<int>(mS_.tS_.gamesNr, "gamesNr");
	}

	/// <summary>
	/// Reads back every tag SaveGlobals writes except "scene". The stored arrays are assigned over
	/// the existing ones on mS_, eS_, trainS_ and tS_ instead of being copied into them, so each
	/// array takes the length that was saved.
	/// </summary>
	public virtual void LoadGlobals(ES2Reader reader, string filename)
	{
		// These tags are read without an existence check, unlike the probing loaders below.
		mS_.newGame = reader.Read<bool>("newGame");
		mS_.gameNummer = reader.Read<int>("gameNummer");
		mS_.engineNummer = reader.Read<int>("engineNummer");
		mS_.jahr = reader.Read<int>("jahr");
		mS_.monat = reader.Read<int>("monat");
		mS_.woche = reader.Read<int>("woche");
		mS_.dateTimer = reader.Read<float>("dateTimer");
		mS_.playerName = reader.Read<string>("playerName");
		mS_.companyName = reader.Read<string>("companyName");
		mS_.money = reader.Read<long>("money");
		mS_.fans = reader.Read<int>("fans");
		mS_.firmenLogo = reader.Read<int>("firmenLogo");
		mS_.trendThema = reader.Read<int>("trendThema");
		mS_.trendGenre = reader.Read<int>("trendGenre");
		mS_.roomQualitaet = reader.Read<int>("roomQualitaet");
		mS_.firmenStandort = reader.Read<int>("firmenStandort");
		mS_.schwierigkeit = reader.Read<int>("schwierigkeit");
		mS_.forschungsRoomID = reader.Read<int>("forschungsRoomID");
		mS_.bankrott = reader.Read<bool>("bankrott");
		mS_.rekord_pointsGameplay = reader.Read<int>("rekord_pointsGameplay");
		mS_.rekord_pointsGrafik = reader.Read<int>("rekord_pointsGrafik");
		mS_.rekord_pointsTechnik = reader.Read<int>("rekord_pointsTechnik");
		mS_.rekord_pointsSound = reader.Read<int>("rekord_pointsSound");
		mS_.freischaltungRoomForschung = reader.Read<bool>("freischaltungRoomForschung");
		mS_.freischaltungEngine = reader.Read<bool>("freischaltungEngine");
		mS_.freischaltungNachfolger = reader.Read<bool>("freischaltungNachfolger");
		mS_.freischaltungDevKits = reader.Read<bool>("freischaltungDevKits");
		mS_.freischaltungKopierschutz = reader.Read<bool>("freischaltungKopierschutz");
		mS_.freischaltungUntergenre = reader.Read<bool>("freischaltungUntergenre");
		mS_.freischaltungLizenz = reader.Read<bool>("freischaltungLizenz");
		mS_.freischaltungPlatform2 = reader.Read<bool>("freischaltungPlatform2");
		mS_.freischaltungPlatform3 = reader.Read<bool>("freischaltungPlatform3");
		mS_.freischaltungPlatform4 = reader.Read<bool>("freischaltungPlatform4");
		mS_.freischaltungRoomProduktion = reader.Read<bool>("freischaltungRoomProduktion");
		mS_.freischaltungRoomMarketing = reader.Read<bool>("freischaltungRoomMarketing");
		mS_.freischaltungRoomSupport = reader.Read<bool>("freischaltungRoomSupport");
		mS_.freischaltungRoomAufenthaltsraum = reader.Read<bool>("freischaltungRoomAufenthaltsraum");
		mS_.freischaltungRoomMotionCapturing = reader.Read<bool>("freischaltungRoomMotionCapturing");
		mS_.freischaltungRoomServerRaum = reader.Read<bool>("freischaltungRoomServerRaum");
		mS_.freischaltungRoomAlphaTesting = reader.Read<bool>("freischaltungRoomAlphaTesting");
		mS_.freischaltungRoomSound = reader.Read<bool>("freischaltungRoomSound");
		mS_.freischaltungRoomGrafik = reader.Read<bool>("freischaltungRoomGrafik");
		mS_.freischaltungRoomTraining = reader.Read<bool>("freischaltungRoomTraining");
		mS_.mitarbeiterBeschwerde = reader.Read<float>("mitarbeiterBeschwerde");
		mS_.mitarbeiterBeschwerdeID = reader.Read<int>("mitarbeiterBeschwerdeID");
		mS_.lizenz = reader.ReadArray<int>("lizenz");
		mS_.lizenz_angebot = reader.ReadArray<int>("lizenz_angebot");
		mS_.kopierschutz_exist = reader.ReadArray<int>("kopierschutz_exist");
		mS_.kopierschutz_leistung = reader.ReadArray<int>("kopierschutz_leistung");
		mS_.kopierschutz = reader.ReadArray<int>("kopierschutz");
		mS_.forschung_Features = reader.ReadArray<int>("forschung_Features");
		mS_.forschung_FeaturesExist = reader.ReadArray<bool>("forschung_FeaturesExist");
		mS_.stars_Genre = reader.ReadArray<int>("stars_Genre");
		mS_.forschung_Genre = reader.ReadArray<int>("forschung_Genre");
		mS_.forschung_GenreExist = reader.ReadArray<bool>("forschung_GenreExist");
		mS_.stars_Themen = reader.ReadArray<int>("stars_Themen");
		mS_.forschung_themen = reader.ReadArray<int>("forschung_themen");
		mS_.eS_.eventShown = reader.ReadArray<bool>("events");
		trainS_.training_projahr = reader.ReadArray<int>("trainingseinheiten");
		mS_.tS_.gamesNr = reader.ReadArray<int>("gamesNr");
	}

	/// <summary>
	/// Writes six ints per Marketing-tagged object under marketing_&lt;field&gt;_&lt;index&gt;
	/// tags. No count is stored, so LoadMarketing finds the end by probing for
	/// marketing_ID_&lt;index&gt;.
	/// </summary>
	public virtual void SaveMarketing(ES2Writer writer)
	{
		GameObject[] marketings = GameObject.FindGameObjectsWithTag("Marketing");
		int index = 0;
		foreach (GameObject gameObject in marketings)
		{
			aktivMarketingScript aktivMarketingScript = (aktivMarketingScript) gameObject.GetComponent(typeof(aktivMarketingScript));
			writer.Write<int>(aktivMarketingScript.ID, new StringBuilder("marketing_ID_").Append(index).ToString());
			writer.Write<int>(aktivMarketingScript.roomID, new StringBuilder("marketing_roomID_").Append(index).ToString());
			writer.Write<int>(aktivMarketingScript.marketingpunkteMax, new StringBuilder("marketing_marketingpunkteMax_").Append(index).ToString());
			writer.Write<int>(aktivMarketingScript.marketingpunkte, new StringBuilder("marketing_marketingpunkte_").Append(index).ToString());
			writer.Write<int>(aktivMarketingScript.gameID, new StringBuilder("marketing_gameID_").Append(index).ToString());
			writer.Write<int>(aktivMarketingScript.typ, new StringBuilder("marketing_typ_").Append(index).ToString());
			index++;
		}
	}

	/// <summary>
	/// Probes index 0, 1, 2 and so on, and stops at the first index whose ID tag is missing or at
	/// 100. It creates a marketing object from mS_.prefabs[9] for each entry found. With three
	/// saved entries, indices 0 to 2 succeed, the probe for index 3 fails, and three objects exist.
	/// </summary>
	public virtual void LoadMarketing(ES2Reader reader, string filename)
	{
		for (int i = 0; i < 100; i++)
		{
			// The "file?tag=name" form makes ES2.Exists test one tag inside the file rather than
			// the file itself. Only the ID tag is checked; the entry's other tags are read without
			// their own checks.
			if (!ES2.Exists(new StringBuilder(filename).Append("?tag=marketing_ID_").Append(i).ToString()))
			{
				break;
			}
			int id = reader.Read<int>(new StringBuilder("marketing_ID_").Append(i).ToString());
			int roomID = reader.Read<int>(new StringBuilder("marketing_roomID_").Append(i).ToString());
			int marketingpunkteMax = reader.Read<int>(new StringBuilder("marketing_marketingpunkteMax_").Append(i).ToString());
			int marketingpunkte = reader.Read<int>(new StringBuilder("marketing_marketingpunkte_").Append(i).ToString());
			int gameID = reader.Read<int>(new StringBuilder("marketing_gameID_").Append(i).ToString());
			int typ = reader.Read<int>(new StringBuilder("marketing_typ_").Append(i).ToString());
			// The object is created at the origin, and its fields are filled in after
			// instantiation.
			GameObject gameObject = (GameObject) UnityEngine.Object.Instantiate(mS_.prefabs[9], new Vector3(0f, 0f, 0f), Quaternion.identity);
			aktivMarketingScript aktivMarketingScript = (aktivMarketingScript) gameObject.GetComponent(typeof(aktivMarketingScript));
			aktivMarketingScript.ID = id;
			aktivMarketingScript.roomID = roomID;
			aktivMarketingScript.marketingpunkteMax = marketingpunkteMax;
			aktivMarketingScript.marketingpunkte = marketingpunkte;
			aktivMarketingScript.gameID = gameID;
			aktivMarketingScript.typ = typ;
		}
	}

	/// <summary>
	/// Uses the same scheme as SaveMarketing with training_ tags: ID, roomID, points max, points,
	/// typ and slot, with no count.
	/// </summary>
	public virtual void SaveTraining(ES2Writer writer)
	{
		GameObject[] trainings = GameObject.FindGameObjectsWithTag("Training");
		int index = 0;
		foreach (GameObject gameObject in trainings)
		{
			aktivTrainingScript aktivTrainingScript = (aktivTrainingScript) gameObject.GetComponent(typeof(aktivTrainingScript));
			writer.Write<int>(aktivTrainingScript.ID, new StringBuilder("training_ID_").Append(index).ToString());
			writer.Write<int>(aktivTrainingScript.roomID, new StringBuilder("training_roomID_").Append(index).ToString());
			writer.Write<int>(aktivTrainingScript.trainingpunkteMax, new StringBuilder("training_trainingpunkteMax_").Append(index).ToString());
			writer.Write<int>(aktivTrainingScript.trainingpunkte, new StringBuilder("training_trainingpunkte_").Append(index).ToString());
			writer.Write<int>(aktivTrainingScript.typ, new StringBuilder("training_typ_").Append(index).ToString());
			writer.Write<int>(aktivTrainingScript.slot, new StringBuilder("training_slot_").Append(index).ToString());
			index++;
		}
	}

	/// <summary>
	/// Uses the same probe loop as LoadMarketing, capped at 100 entries. It checks the training_ID_
	/// tag and instantiates mS_.prefabs[8].
	/// </summary>
	public virtual void LoadTraining(ES2Reader reader, string filename)
	{
		for (int i = 0; i < 100; i++)
		{
			if (!ES2.Exists(new StringBuilder(filename).Append("?tag=training_ID_").Append(i).ToString()))
			{
				break;
			}
			int id = reader.Read<int>(new StringBuilder("training_ID_").Append(i).ToString());
			int roomID = reader.Read<int>(new StringBuilder("training_roomID_").Append(i).ToString());
			int trainingpunkteMax = reader.Read<int>(new StringBuilder("training_trainingpunkteMax_").Append(i).ToString());
			int trainingpunkte = reader.Read<int>(new StringBuilder("training_trainingpunkte_").Append(i).ToString());
			int typ = reader.Read<int>(new StringBuilder("training_typ_").Append(i).ToString());
			int slot = reader.Read<int>(new StringBuilder("training_slot_").Append(i).ToString());
			GameObject gameObject = (GameObject) UnityEngine.Object.Instantiate(mS_.prefabs[8], new Vector3(0f, 0f, 0f), Quaternion.identity);
			aktivTrainingScript aktivTrainingScript = (aktivTrainingScript) gameObject.GetComponent(typeof(aktivTrainingScript));
			aktivTrainingScript.ID = id;
			aktivTrainingScript.roomID = roomID;
			aktivTrainingScript.trainingpunkteMax = trainingpunkteMax;
			aktivTrainingScript.trainingpunkte = trainingpunkte;
			aktivTrainingScript.typ = typ;
			aktivTrainingScript.slot = slot;
		}
	}

	/// <summary>
	/// Writes five ints per Fanaktion-tagged object under fanaktion_ tags. LoadFanaktion finds the
	/// end by probing for fanaktion_ID_&lt;index&gt;.
	/// </summary>
	public virtual void SaveFanaktion(ES2Writer writer)
	{
		GameObject[] fanaktionen = GameObject.FindGameObjectsWithTag("Fanaktion");
		int index = 0;
		foreach (GameObject gameObject in fanaktionen)
		{
			fanaktionScript fanaktionScript = (fanaktionScript) gameObject.GetComponent(typeof(fanaktionScript));
			writer.Write<int>(fanaktionScript.ID, new StringBuilder("fanaktion_ID_").Append(index).ToString());
			writer.Write<int>(fanaktionScript.roomID, new StringBuilder("fanaktion_roomID_").Append(index).ToString());
			writer.Write<int>(fanaktionScript.fanaktionspunkteMax, new StringBuilder("fanaktion_fanaktionspunkteMax_").Append(index).ToString());
			writer.Write<int>(fanaktionScript.fanaktionspunkte, new StringBuilder("fanaktion_fanaktionspunkte_").Append(index).ToString());
			writer.Write<int>(fanaktionScript.typ, new StringBuilder("fanaktion_typ_").Append(index).ToString());
			index++;
		}
	}

	/// <summary>
	/// Probe loop capped at 100 entries. Each entry found instantiates mS_.prefabs[6] and receives
	/// its five saved values.
	/// </summary>
	public virtual void LoadFanaktion(ES2Reader reader, string filename)
	{
		for (int i = 0; i < 100; i++)
		{
			if (!ES2.Exists(new StringBuilder(filename).Append("?tag=fanaktion_ID_").Append(i).ToString()))
			{
				break;
			}
			int id = reader.Read<int>(new StringBuilder("fanaktion_ID_").Append(i).ToString());
			int roomID = reader.Read<int>(new StringBuilder("fanaktion_roomID_").Append(i).ToString());
			int fanaktionspunkteMax = reader.Read<int>(new StringBuilder("fanaktion_fanaktionspunkteMax_").Append(i).ToString());
			int fanaktionspunkte = reader.Read<int>(new StringBuilder("fanaktion_fanaktionspunkte_").Append(i).ToString());
			int typ = reader.Read<int>(new StringBuilder("fanaktion_typ_").Append(i).ToString());
			GameObject gameObject = (GameObject) UnityEngine.Object.Instantiate(mS_.prefabs[6], new Vector3(0f, 0f, 0f), Quaternion.identity);
			fanaktionScript fanaktionScript = (fanaktionScript) gameObject.GetComponent(typeof(fanaktionScript));
			fanaktionScript.ID = id;
			fanaktionScript.roomID = roomID;
			fanaktionScript.fanaktionspunkteMax = fanaktionspunkteMax;
			fanaktionScript.fanaktionspunkte = fanaktionspunkte;
			fanaktionScript.typ = typ;
		}
	}

	/// <summary>
	/// Writes six ints per Forschung-tagged object under forschung_ tags, in the order ID, roomID,
	/// points max, points, slot, typ. No count is stored.
	/// </summary>
	public virtual void SaveForschung(ES2Writer writer)
	{
		GameObject[] forschungen = GameObject.FindGameObjectsWithTag("Forschung");
		int index = 0;
		foreach (GameObject gameObject in forschungen)
		{
			aktiveForschungScript aktiveForschungScript = (aktiveForschungScript) gameObject.GetComponent(typeof(aktiveForschungScript));
			writer.Write<int>(aktiveForschungScript.ID, new StringBuilder("forschung_ID_").Append(index).ToString());
			writer.Write<int>(aktiveForschungScript.roomID, new StringBuilder("forschung_roomID_").Append(index).ToString());
			writer.Write<int>(aktiveForschungScript.forschungspunkteMax, new StringBuilder("forschung_forschungspunkteMax_").Append(index).ToString());
			writer.Write<int>(aktiveForschungScript.forschungspunkte, new StringBuilder("forschung_forschungspunkte_").Append(index).ToString());
			writer.Write<int>(aktiveForschungScript.slot, new StringBuilder("forschung_slot_").Append(index).ToString());
			writer.Write<int>(aktiveForschungScript.typ, new StringBuilder("forschung_typ_").Append(index).ToString());
			index++;
		}
	}

	/// <summary>
	/// Probe loop capped at 100 entries. Unlike the other probing loaders, it takes its prefab from
	/// mS_.forschungS_.prefabAktiveForschung.
	/// </summary>
	public virtual void LoadForschung(ES2Reader reader, string filename)
	{
		for (int i = 0; i < 100; i++)
		{
			if (!ES2.Exists(new StringBuilder(filename).Append("?tag=forschung_ID_").Append(i).ToString()))
			{
				break;
			}
			int id = reader.Read<int>(new StringBuilder("forschung_ID_").Append(i).ToString());
			int roomID = reader.Read<int>(new StringBuilder("forschung_roomID_").Append(i).ToString());
			int forschungspunkteMax = reader.Read<int>(new StringBuilder("forschung_forschungspunkteMax_").Append(i).ToString());
			int forschungspunkte = reader.Read<int>(new StringBuilder("forschung_forschungspunkte_").Append(i).ToString());
			int slot = reader.Read<int>(new StringBuilder("forschung_slot_").Append(i).ToString());
			int typ = reader.Read<int>(new StringBuilder("forschung_typ_").Append(i).ToString());
			GameObject gameObject = (GameObject) UnityEngine.Object.Instantiate(mS_.forschungS_.prefabAktiveForschung, new Vector3(0f, 0f, 0f), Quaternion.identity);
			aktiveForschungScript aktiveForschungScript = (aktiveForschungScript) gameObject.GetComponent(typeof(aktiveForschungScript));
			aktiveForschungScript.ID = id;
			aktiveForschungScript.roomID = roomID;
			aktiveForschungScript.forschungspunkteMax = forschungspunkteMax;
			aktiveForschungScript.forschungspunkte = forschungspunkte;
			aktiveForschungScript.slot = slot;
			aktiveForschungScript.typ = typ;
		}
	}

	/// <summary>
	/// Writes ten values per Auftrag-tagged object, mixing int, string and bool tags. Each tag's
	/// type must match the Read&lt;T&gt; type that LoadAuftraege uses for it.
	/// </summary>
	public virtual void SaveAuftraege(ES2Writer writer)
	{
		GameObject[] auftraege = GameObject.FindGameObjectsWithTag("Auftrag");
		int index = 0;
		foreach (GameObject gameObject in auftraege)
		{
			auftragScript auftragScript = (auftragScript) gameObject.GetComponent(typeof(auftragScript));
			writer.Write<int>(auftragScript.ID, new StringBuilder("auftrag_ID_").Append(index).ToString());
			writer.Write<int>(auftragScript.roomID, new StringBuilder("auftrag_roomID_").Append(index).ToString());
			writer.Write<int>(auftragScript.auftragspunkteMax, new StringBuilder("auftrag_auftragspunkteMax_").Append(index).ToString());
			writer.Write<int>(auftragScript.auftragspunkte, new StringBuilder("auftrag_auftragspunkte_").Append(index).ToString());
			writer.Write<string>(auftragScript.auftraggeber, new StringBuilder("auftrag_auftraggeber_").Append(index).ToString());
			writer.Write<int>(auftragScript.gehalt, new StringBuilder("auftrag_gehalt_").Append(index).ToString());
			writer.Write<int>(auftragScript.strafe, new StringBuilder("auftrag_strafe_").Append(index).ToString());
			writer.Write<int>(auftragScript.typ, new StringBuilder("auftrag_typ_").Append(index).ToString());
			writer.Write<bool>(auftragScript.fertig, new StringBuilder("auftrag_fertig_").Append(index).ToString());
			writer.Write<int>(auftragScript.wochen, new StringBuilder("auftrag_wochen_").Append(index).ToString());
			index++;
		}
	}

	/// <summary>
	/// Probe loop capped at 100 entries. It restores all ten fields on an instance of
	/// mS_.prefabs[5].
	/// </summary>
	public virtual void LoadAuftraege(ES2Reader reader, string filename)
	{
		for (int i = 0; i < 100; i++)
		{
			if (!ES2.Exists(new StringBuilder(filename).Append("?tag=auftrag_ID_").Append(i).ToString()))
			{
				break;
			}
			int id = reader.Read<int>(new StringBuilder("auftrag_ID_").Append(i).ToString());
			int roomID = reader.Read<int>(new StringBuilder("auftrag_roomID_").Append(i).ToString());
			int auftragspunkteMax = reader.Read<int>(new StringBuilder("auftrag_auftragspunkteMax_").Append(i).ToString());
			int auftragspunkte = reader.Read<int>(new StringBuilder("auftrag_auftragspunkte_").Append(i).ToString());
			string auftraggeber = reader.Read<string>(new StringBuilder("auftrag_auftraggeber_").Append(i).ToString());
			int gehalt = reader.Read<int>(new StringBuilder("auftrag_gehalt_").Append(i).ToString());
			int strafe = reader.Read<int>(new StringBuilder("auftrag_strafe_").Append(i).ToString());
			int typ = reader.Read<int>(new StringBuilder("auftrag_typ_").Append(i).ToString());
			bool fertig = reader.Read<bool>(new StringBuilder("auftrag_fertig_").Append(i).ToString());
			int wochen = reader.Read<int>(new StringBuilder("auftrag_wochen_").Append(i).ToString());
			GameObject gameObject = (GameObject) UnityEngine.Object.Instantiate(mS_.prefabs[5], new Vector3(0f, 0f, 0f), Quaternion.identity);
			auftragScript auftragScript = (auftragScript) gameObject.GetComponent(typeof(auftragScript));
			auftragScript.ID = id;
			auftragScript.roomID = roomID;
			auftragScript.auftragspunkteMax = auftragspunkteMax;
			auftragScript.auftragspunkte = auftragspunkte;
			auftragScript.auftraggeber = auftraggeber;
			auftragScript.gehalt = gehalt;
			auftragScript.strafe = strafe;
			auftragScript.typ = typ;
			auftragScript.fertig = fertig;
			auftragScript.wochen = wochen;
		}
	}

	/// <summary>
	/// Counted section: engine_anzahl comes first. Each engine then gets packed arrays of 7 ints, 5
	/// bools, 1 float and 1 string, plus its features bool array under a separate tag.
	/// </summary>
	public virtual void SaveEngines(ES2Writer writer)
	{
		GameObject[] engines = GameObject.FindGameObjectsWithTag("Engine");
		// LoadEngines loops over exactly this count.
		writer.Write<int>(engines.Length, "engine_anzahl");
		int index = 0;
		engineScript engineScript;
		int[] intData;
		float[] floatData;
		string[] stringData;
		bool[] boolData;
		foreach (GameObject gameObject in engines)
		{
			engineScript = (engineScript) gameObject.GetComponent(typeof(engineScript));
			// Int layout: 0 ID, 1 roomID, 2 genre, 3 devKosten, 4 arbeitspunkteMax, 5
			// arbeitspunkte, 6 preis. Bool layout: 0 imBesitz, 1 eigenproduktion, 2 fertig, 3
			// showGUI, 4 engineVerkaufen.
			intData = new int[7];
			floatData = new float[1];
			stringData = new string[1];
			boolData = new bool[5];
			intData[0] = engineScript.ID;
			intData[1] = engineScript.roomID;
			intData[2] = engineScript.genre;
			intData[3] = engineScript.devKosten;
			intData[4] = engineScript.arbeitspunkteMax;
			intData[5] = engineScript.arbeitspunkte;
			intData[6] = engineScript.preis;
			boolData[0] = engineScript.imBesitz;
			boolData[1] = engineScript.eigenproduktion;
			boolData[2] = engineScript.fertig;
			boolData[3] = engineScript.showGUI;
			boolData[4] = engineScript.engineVerkaufen;
			floatData[0] = engineScript.lizenzabgaben;
			stringData[0] = engineScript.engineName;
			writer.Write<int>(intData, new StringBuilder("engine_dataI_").Append(index).ToString());
			writer.Write<bool>(boolData, new StringBuilder("engine_dataB_").Append(index).ToString());
			writer.Write<float>(floatData, new StringBuilder("engine_dataF_").Append(index).ToString());
			writer.Write<string>(stringData, new StringBuilder("engine_dataS_").Append(index).ToString());
			// features is written as a whole array with its own length, so it has no fixed slot
			// count like the packed arrays.
			writer.Write<bool>(engineScript.features, new StringBuilder("engine_features_").Append(index).ToString());
			index++;
		}
	}

	/// <summary>
	/// Reads engine_anzahl and rebuilds that many engines from mS_.prefabs[1]. A count of 0 creates
	/// none.
	/// </summary>
	public virtual void LoadEngines(ES2Reader reader, string filename)
	{
		int count = reader.Read<int>("engine_anzahl");
		for (int i = 0; i < count; i++)
		{
			int[] intData = new int[7];
			float[] floatData = new float[1];
			string[] stringData = new string[1];
			bool[] boolData = new bool[5];
			intData = reader.ReadArray<int>(new StringBuilder("engine_dataI_").Append(i).ToString());
			floatData = reader.ReadArray<float>(new StringBuilder("engine_dataF_").Append(i).ToString());
			stringData = reader.ReadArray<string>(new StringBuilder("engine_dataS_").Append(i).ToString());
			boolData = reader.ReadArray<bool>(new StringBuilder("engine_dataB_").Append(i).ToString());
			GameObject gameObject = (GameObject) UnityEngine.Object.Instantiate(mS_.prefabs[1], new Vector3(0f, 0f, 0f), Quaternion.identity);
			engineScript engineScript = (engineScript) gameObject.GetComponent(typeof(engineScript));
			engineScript.ID = intData[0];
			engineScript.engineName = stringData[0];
			engineScript.roomID = intData[1];
			engineScript.genre = intData[2];
			engineScript.devKosten = intData[3];
			engineScript.arbeitspunkteMax = intData[4];
			engineScript.arbeitspunkte = intData[5];
			engineScript.imBesitz = boolData[0];
			engineScript.eigenproduktion = boolData[1];
			// Bool slots are assigned out of order here (4 before 2 and 3), but each one still
			// reads the position SaveEngines wrote it to.
			engineScript.engineVerkaufen = boolData[4];
			engineScript.fertig = boolData[2];
			engineScript.showGUI = boolData[3];
			engineScript.preis = intData[6];
			engineScript.lizenzabgaben = floatData[0];
			// Assigns the saved array itself to features, replacing whatever array the prefab
			// held.
			engineScript.features = reader.ReadArray<bool>(new StringBuilder("engine_features_").Append(i).ToString());
		}
	}

	/// <summary>
	/// Writes ten values per Platform-tagged object under plat_ tags, with no count. LoadPlatforms
	/// finds the end by probing for plat_ID_&lt;index&gt;.
	/// </summary>
	public virtual void SavePlatforms(ES2Writer writer)
	{
		GameObject[] platforms = GameObject.FindGameObjectsWithTag("Platform");
		int index = 0;
		foreach (GameObject gameObject in platforms)
		{
			platformScript platformScript = (platformScript) gameObject.GetComponent(typeof(platformScript));
			writer.Write<int>(platformScript.ID, new StringBuilder("plat_ID_").Append(index).ToString());
			writer.Write<float>(platformScript.marketshare, new StringBuilder("plat_marketshare_").Append(index).ToString());
			writer.Write<int>(platformScript.jahr, new StringBuilder("plat_jahr_").Append(index).ToString());
			writer.Write<int>(platformScript.monat, new StringBuilder("plat_monat_").Append(index).ToString());
			writer.Write<int>(platformScript.woche, new StringBuilder("plat_woche_").Append(index).ToString());
			writer.Write<int>(platformScript.games, new StringBuilder("plat_games_").Append(index).ToString());
			writer.Write<int>(platformScript.verkauftInsgesamt, new StringBuilder("plat_verkauftInsgesamt_").Append(index).ToString());
			writer.Write<int>(platformScript.stars, new StringBuilder("plat_stars_").Append(index).ToString());
			writer.Write<bool>(platformScript.removed, new StringBuilder("plat_removed_").Append(index).ToString());
			writer.Write<bool>(platformScript.imBesitz, new StringBuilder("plat_imBesitz_").Append(index).ToString());
			index++;
		}
	}

	/// <summary>
	/// Probe loop capped at 50 entries. Each entry found creates a platform from prefabsPlatforms
	/// using its saved ID.
	/// </summary>
	public virtual void LoadPlatforms(ES2Reader reader, string filename)
	{
		for (int i = 0; i < 50; i++)
		{
			if (!ES2.Exists(new StringBuilder(filename).Append("?tag=plat_ID_").Append(i).ToString()))
			{
				break;
			}
			int id = reader.Read<int>(new StringBuilder("plat_ID_").Append(i).ToString());
			float marketshare = reader.Read<float>(new StringBuilder("plat_marketshare_").Append(i).ToString());
			int jahr = reader.Read<int>(new StringBuilder("plat_jahr_").Append(i).ToString());
			int monat = reader.Read<int>(new StringBuilder("plat_monat_").Append(i).ToString());
			int woche = reader.Read<int>(new StringBuilder("plat_woche_").Append(i).ToString());
			int games = reader.Read<int>(new StringBuilder("plat_games_").Append(i).ToString());
			int verkauftInsgesamt = reader.Read<int>(new StringBuilder("plat_verkauftInsgesamt_").Append(i).ToString());
			int stars = reader.Read<int>(new StringBuilder("plat_stars_").Append(i).ToString());
			bool removed = reader.Read<bool>(new StringBuilder("plat_removed_").Append(i).ToString());
			bool imBesitz = reader.Read<bool>(new StringBuilder("plat_imBesitz_").Append(i).ToString());
			// Platform IDs start at 1, so a saved ID of 4 selects prefabsPlatforms[3].
			GameObject gameObject = (GameObject) UnityEngine.Object.Instantiate(mS_.prefabsPlatforms[id - 1], new Vector3(0f, 0f, 0f), Quaternion.identity);
			platformScript platformScript = (platformScript) gameObject.GetComponent(typeof(platformScript));
			platformScript.ID = id;
			platformScript.marketshare = marketshare;
			platformScript.jahr = jahr;
			platformScript.monat = monat;
			platformScript.woche = woche;
			platformScript.games = games;
			platformScript.verkauftInsgesamt = verkauftInsgesamt;
			platformScript.stars = stars;
			platformScript.removed = removed;
			platformScript.imBesitz = imBesitz;
		}
	}

	/// <summary>
	/// Probe loop capped at 200 entries. It reads the 26 char_ values for each index, creates each
	/// character from prefabsPersonal by its saved ID, and logs the index where reading stopped.
	/// </summary>
	public virtual void LoadCharacters(ES2Reader reader, string filename)
	{
		// Looked up once before the loop. It is used only when the file is savegame99.txt.
		GameObject spawnPoint = GameObject.Find("SPAWNPOINT");
		for (int i = 0; i < 200; i++)
		{
			if (!ES2.Exists(new StringBuilder(filename).Append("?tag=char_ID_").Append(i).ToString()))
			{
				// The logged index equals the number of characters read, so five saved characters
				// log 5.
				Debug.Log(new StringBuilder("Stop Reading (LoadCharacters) ").Append(i).ToString());
				break;
			}
			int id = reader.Read<int>(new StringBuilder("char_ID_").Append(i).ToString());
			string characterName = reader.Read<string>(new StringBuilder("char_characterName_").Append(i).ToString());
			int roomID = reader.Read<int>(new StringBuilder("char_roomID_").Append(i).ToString());
			int typ = reader.Read<int>(new StringBuilder("char_typ_").Append(i).ToString());
			int gehalt = reader.Read<int>(new StringBuilder("char_gehalt_").Append(i).ToString());
			int verlangt = reader.Read<int>(new StringBuilder("char_verlangt_").Append(i).ToString());
			float gamedesign = reader.Read<float>(new StringBuilder("char_gamedesign_").Append(i).ToString());
			float programmierung = reader.Read<float>(new StringBuilder("char_programmierung_").Append(i).ToString());
			float grafik = reader.Read<float>(new StringBuilder("char_grafik_").Append(i).ToString());
			float sound = reader.Read<float>(new StringBuilder("char_sound_").Append(i).ToString());
			float office = reader.Read<float>(new StringBuilder("char_office_").Append(i).ToString());
			float speed = reader.Read<float>(new StringBuilder("char_speed_").Append(i).ToString());
			float ausdauer = reader.Read<float>(new StringBuilder("char_ausdauer_").Append(i).ToString());
			int spezialgenre = reader.Read<int>(new StringBuilder("char_spezialgenre_").Append(i).ToString());
			int spezialfeature = reader.Read<int>(new StringBuilder("char_spezialfeature_").Append(i).ToString());
			float xpGamedesign = reader.Read<float>(new StringBuilder("char_xp_gamedesign_").Append(i).ToString());
			float xpProgrammierung = reader.Read<float>(new StringBuilder("char_xp_programmierung_").Append(i).ToString());
			float xpGrafik = reader.Read<float>(new StringBuilder("char_xp_grafik_").Append(i).ToString());
			float xpSound = reader.Read<float>(new StringBuilder("char_xp_sound_").Append(i).ToString());
			float xpSpeed = reader.Read<float>(new StringBuilder("char_xp_speed_").Append(i).ToString());
			float xpAusdauer = reader.Read<float>(new StringBuilder("char_xp_ausdauer_").Append(i).ToString());
			float xpOffice = reader.Read<float>(new StringBuilder("char_xp_office_").Append(i).ToString());
			float wantBeduerfniss = reader.Read<float>(new StringBuilder("char_want_beduerfniss_").Append(i).ToString());
			float arbeitsfortschritt = reader.Read<float>(new StringBuilder("char_arbeitsfortschritt_").Append(i).ToString());
			// Only x and z were saved, so characters are placed at height 0.
			float posX = reader.Read<float>(new StringBuilder("char_x_").Append(i).ToString());
			float posZ = reader.Read<float>(new StringBuilder("char_z_").Append(i).ToString());
			GameObject character = null;
			// Slot 99 places every character at SPAWNPOINT instead of its saved position; any
			// other slot uses (posX, 0, posZ). The comparison uses the name built in LoadBuffer,
			// so it matches only LoadBuffer(99).
			if (filename == "savegame99.txt")
			{
				// Personnel IDs start at 1, so ID 2 selects prefabsPersonal[1].
				character = (GameObject) UnityEngine.Object.Instantiate(mS_.npS_.prefabsPersonal[id - 1], spawnPoint.transform.position, Quaternion.identity);
			}
			else
			{
				character = (GameObject) UnityEngine.Object.Instantiate(mS_.npS_.prefabsPersonal[id - 1], new Vector3(posX, 0f, posZ), Quaternion.identity);
			}
			characterScript characterScript = (characterScript) character.GetComponent(typeof(characterScript));
			characterScript.ID = id;
			characterScript.characterName = characterName;
			characterScript.roomID = roomID;
			characterScript.typ = typ;
			characterScript.gehalt = gehalt;
			characterScript.verlangt = verlangt;
			characterScript.gamedesign = gamedesign;
			characterScript.programmierung = programmierung;
			characterScript.grafik = grafik;
			characterScript.sound = sound;
			characterScript.office = office;
			characterScript.speed = speed;
			characterScript.ausdauer = ausdauer;
			characterScript.spezialgenre = spezialgenre;
			characterScript.spezialfeature = spezialfeature;
			characterScript.xp_gamedesign = xpGamedesign;
			characterScript.xp_programmierung = xpProgrammierung;
			characterScript.xp_grafik = xpGrafik;
			characterScript.xp_sound = xpSound;
			characterScript.xp_speed = xpSpeed;
			characterScript.xp_ausdauer = xpAusdauer;
			characterScript.xp_office = xpOffice;
			characterScript.want_beduerfniss = wantBeduerfniss;
			characterScript.arbeitsfortschritt = arbeitsfortschritt;
		}
	}

	/// <summary>
	/// Writes the 26 char_ values per Character-tagged object, with no count, under the tags
	/// LoadCharacters probes and reads. The position comes from the transform's x and z.
	/// </summary>
	public virtual void SaveCharacters(ES2Writer writer)
	{
		GameObject[] characters = GameObject.FindGameObjectsWithTag("Character");
		int index = 0;
		foreach (GameObject gameObject in characters)
		{
			characterScript characterScript = (characterScript) gameObject.GetComponent(typeof(characterScript));
			writer.Write<int>(characterScript.ID, new StringBuilder("char_ID_").Append(index).ToString());
			writer.Write<string>(characterScript.characterName, new StringBuilder("char_characterName_").Append(index).ToString());
			writer.Write<int>(characterScript.roomID, new StringBuilder("char_roomID_").Append(index).ToString());
			writer.Write<int>(characterScript.typ, new StringBuilder("char_typ_").Append(index).ToString());
			writer.Write<int>(characterScript.gehalt, new StringBuilder("char_gehalt_").Append(index).ToString());
			writer.Write<int>(characterScript.verlangt, new StringBuilder("char_verlangt_").Append(index).ToString());
			writer.Write<float>(characterScript.gamedesign, new StringBuilder("char_gamedesign_").Append(index).ToString());
			writer.Write<float>(characterScript.programmierung, new StringBuilder("char_programmierung_").Append(index).ToString());
			writer.Write<float>(characterScript.grafik, new StringBuilder("char_grafik_").Append(index).ToString());
			writer.Write<float>(characterScript.sound, new StringBuilder("char_sound_").Append(index).ToString());
			writer.Write<float>(characterScript.office, new StringBuilder("char_office_").Append(index).ToString());
			writer.Write<float>(characterScript.speed, new StringBuilder("char_speed_").Append(index).ToString());
			writer.Write<float>(characterScript.ausdauer, new StringBuilder("char_ausdauer_").Append(index).ToString());
			writer.Write<int>(characterScript.spezialgenre, new StringBuilder("char_spezialgenre_").Append(index).ToString());
			writer.Write<int>(characterScript.spezialfeature, new StringBuilder("char_spezialfeature_").Append(index).ToString());
			writer.Write<float>(characterScript.xp_gamedesign, new StringBuilder("char_xp_gamedesign_").Append(index).ToString());
			writer.Write<float>(characterScript.xp_programmierung, new StringBuilder("char_xp_programmierung_").Append(index).ToString());
			writer.Write<float>(characterScript.xp_grafik, new StringBuilder("char_xp_grafik_").Append(index).ToString());
			writer.Write<float>(characterScript.xp_sound, new StringBuilder("char_xp_sound_").Append(index).ToString());
			writer.Write<float>(characterScript.xp_speed, new StringBuilder("char_xp_speed_").Append(index).ToString());
			writer.Write<float>(characterScript.xp_ausdauer, new StringBuilder("char_xp_ausdauer_").Append(index).ToString());
			writer.Write<float>(characterScript.xp_office, new StringBuilder("char_xp_office_").Append(index).ToString());
			writer.Write<float>(characterScript.want_beduerfniss, new StringBuilder("char_want_beduerfniss_").Append(index).ToString());
			writer.Write<float>(characterScript.arbeitsfortschritt, new StringBuilder("char_arbeitsfortschritt_").Append(index).ToString());
			writer.Write<float>(characterScript.transform.position.x, new StringBuilder("char_x_").Append(index).ToString());
			writer.Write<float>(characterScript.transform.position.z, new StringBuilder("char_z_").Append(index).ToString());
			index++;
		}
	}

	/// <summary>
	/// Stores only the ID and beziehung of each Publisher-tagged object. No count is stored.
	/// </summary>
	public virtual void SavePublisher(ES2Writer writer)
	{
		GameObject[] publishers = GameObject.FindGameObjectsWithTag("Publisher");
		int index = 0;
		foreach (GameObject gameObject in publishers)
		{
			publisherScript publisherScript = (publisherScript) gameObject.GetComponent(typeof(publisherScript));
			writer.Write<int>(publisherScript.ID, new StringBuilder("pub_ID_").Append(index).ToString());
			writer.Write<int>(publisherScript.beziehung, new StringBuilder("pub_beziehung_").Append(index).ToString());
			index++;
		}
	}

	/// <summary>
	/// Does not create publishers. It updates the Publisher-tagged objects already in the scene,
	/// matching each saved ID to the first one found with that ID. A saved ID with no match is
	/// dropped, and scene publishers with no saved entry keep their current beziehung.
	/// </summary>
	public virtual void LoadPublisher(ES2Reader reader, string filename)
	{
		// Collected once before the loop, since this method creates no publishers.
		GameObject[] publishers = GameObject.FindGameObjectsWithTag("Publisher");
		for (int i = 0; i < 50; i++)
		{
			if (!ES2.Exists(new StringBuilder(filename).Append("?tag=pub_ID_").Append(i).ToString()))
			{
				break;
			}
			int id = reader.Read<int>(new StringBuilder("pub_ID_").Append(i).ToString());
			int beziehung = reader.Read<int>(new StringBuilder("pub_beziehung_").Append(i).ToString());
			foreach (GameObject gameObject in publishers)
			{
				publisherScript publisherScript = (publisherScript) gameObject.GetComponent(typeof(publisherScript));
				if (publisherScript.ID == id)
				{
					publisherScript.beziehung = beziehung;
					// Stops at the first match, so if several scene publishers share an ID, only
					// the first one found is updated.
					break;
				}
			}
		}
	}

	/// <summary>
	/// Counted section: games_anzahl comes first. Each game then gets packed arrays of 41 ints, 19
	/// floats, 1 string and 14 bools, plus the features and sprache arrays under g69_ and g70_
	/// tags.
	/// </summary>
	public virtual void SaveGames(ES2Writer writer)
	{
		GameObject[] games = GameObject.FindGameObjectsWithTag("Game");
		// LoadGames reads exactly this many records, so the index used in the tag names below must
		// run from 0 to count-1.
		writer.Write<int>(games.Length, "games_anzahl");
		int index = 0;
		gameScript gameScript;
		int[] intData;
		float[] floatData;
		string[] stringData;
		bool[] boolData;
		foreach (GameObject gameObject in games)
		{
			gameScript = (gameScript) gameObject.GetComponent(typeof(gameScript));
			// Each array size must equal the highest slot used plus one: int slots 0 to 40, float
			// slots 0 to 18, bool slots 0 to 13. Adding a field means growing the array here and
			// reading the new slot in LoadGames.
			intData = new int[41];
			floatData = new float[19];
			stringData = new string[1];
			boolData = new bool[14];
			intData[0] = gameScript.ID;
			intData[1] = gameScript.roomID;
			intData[2] = gameScript.thema;
			intData[3] = gameScript.maingenre;
			intData[4] = gameScript.subgenre;
			intData[5] = gameScript.lizenz;
			intData[6] = gameScript.engine;
			intData[7] = gameScript.kopierschutz;
			intData[8] = gameScript.devKosten;
			intData[9] = gameScript.guteGenreKombie;
			intData[10] = gameScript.aktFeature;
			intData[11] = gameScript.preis;
			intData[12] = gameScript.publisherID;
			intData[13] = gameScript.income;
			intData[14] = gameScript.nachfolgerID;
			intData[15] = gameScript.warteliste;
			intData[16] = gameScript.lagerbestand;
			intData[17] = gameScript.ausgaben_produktion;
			intData[18] = gameScript.produktionskosten;
			intData[19] = gameScript.fertigeFeatures;
			intData[20] = gameScript.wochenImVerkauf;
			intData[21] = gameScript.verkauftDieseWoche;
			intData[22] = gameScript.verkauftInsgesamt;
			intData[23] = gameScript.gewichtung_grafik;
			intData[24] = gameScript.gewichtung_sound;
			intData[25] = gameScript.gewichtung_technik;
			intData[26] = gameScript.gewichtung_gameplay;
			intData[27] = gameScript.jahr;
			intData[28] = gameScript.monat;
			intData[29] = gameScript.woche;
			// The platform array is flattened into int slots 30 to 33, so only its first four
			// entries are saved.
			intData[30] = gameScript.platform[0];
			intData[31] = gameScript.platform[1];
			intData[32] = gameScript.platform[2];
			intData[33] = gameScript.platform[3];
			intData[34] = gameScript.wochen_bis_veroeffentlicht;
			intData[35] = gameScript.engineabgabe;
			intData[36] = gameScript.typ;
			intData[37] = gameScript.abopreis;
			intData[38] = gameScript.abos;
			intData[39] = gameScript.income_abos;
			intData[40] = gameScript.teil;
			floatData[0] = gameScript.gameplay_grafik;
			floatData[1] = gameScript.story_spiellaenge;
			floatData[2] = gameScript.atmosphaere_funktionen;
			floatData[3] = gameScript.spieltiefe_einsteigerfreundlichkeit;
			floatData[4] = gameScript.coregamer_casual;
			floatData[5] = gameScript.aktFortschritt;
			floatData[6] = gameScript.needPoints;
			floatData[7] = gameScript.marketing;
			floatData[8] = gameScript.verkauftDieseWoche_Show;
			floatData[9] = gameScript.verkauftInsgesamt_Show;
			floatData[10] = gameScript.wertungGesamt;
			floatData[11] = gameScript.wertungGrafik;
			floatData[12] = gameScript.wertungSound;
			floatData[13] = gameScript.wertungSteuerung;
			floatData[14] = gameScript.pointsGrafik;
			floatData[15] = gameScript.pointsSound;
			floatData[16] = gameScript.pointsGameplay;
			floatData[17] = gameScript.pointsTechnik;
			floatData[18] = gameScript.pointsBugs;
			stringData[0] = gameScript.gameName;
			boolData[0] = gameScript.playerGame;
			boolData[1] = gameScript.fertig;
			boolData[2] = gameScript.review;
			boolData[3] = gameScript.verkaufEnde;
			boolData[4] = gameScript.veroeffentlicht;
			boolData[5] = gameScript.anleitung_sw;
			boolData[6] = gameScript.anleitung_bunt;
			boolData[7] = gameScript.tshirt;
			boolData[8] = gameScript.poster;
			boolData[9] = gameScript.aufkleber;
			boolData[10] = gameScript.ballon;
			boolData[11] = gameScript.karten;
			boolData[12] = gameScript.kugelschreiber;
			boolData[13] = gameScript.startDevelopment;
			writer.Write<int>(intData, new StringBuilder("dataI_").Append(index).ToString());
			writer.Write<float>(floatData, new StringBuilder("dataF_").Append(index).ToString());
			writer.Write<string>(stringData, new StringBuilder("dataS_").Append(index).ToString());
			writer.Write<bool>(boolData, new StringBuilder("dataB_").Append(index).ToString());
			// features and sprache are stored as whole arrays with their own lengths.
			writer.Write<bool>(gameScript.features, new StringBuilder("g69_").Append(index).ToString());
			writer.Write<bool>(gameScript.sprache, new StringBuilder("g70_").Append(index).ToString());
			index++;
		}
	}

	/// <summary>
	/// Rebuilds games_anzahl games from mS_.prefabs[0] and names each one GAME_&lt;ID&gt;. Every
	/// packed slot is copied back into the field SaveGames took it from.
	/// </summary>
	public virtual void LoadGames(ES2Reader reader, string filename)
	{
		int count = reader.Read<int>("games_anzahl");
		for (int i = 0; i < count; i++)
		{
			int[] intData = new int[41];
			float[] floatData = new float[19];
			string[] stringData = new string[1];
			bool[] boolData = new bool[14];
			intData = reader.ReadArray<int>(new StringBuilder("dataI_").Append(i).ToString());
			floatData = reader.ReadArray<float>(new StringBuilder("dataF_").Append(i).ToString());
			stringData = reader.ReadArray<string>(new StringBuilder("dataS_").Append(i).ToString());
			boolData = reader.ReadArray<bool>(new StringBuilder("dataB_").Append(i).ToString());
			// The game object is created at the origin, and its values are assigned afterwards.
			GameObject gameObject = (GameObject) UnityEngine.Object.Instantiate(mS_.prefabs[0], new Vector3(0f, 0f, 0f), Quaternion.identity);
			gameObject.name = new StringBuilder("GAME_").Append(intData[0]).ToString();
			gameScript gameScript = (gameScript) gameObject.GetComponent(typeof(gameScript));
			gameScript.ID = intData[0];
			gameScript.roomID = intData[1];
			gameScript.gameName = stringData[0];
			gameScript.thema = intData[2];
			gameScript.maingenre = intData[3];
			gameScript.subgenre = intData[4];
			gameScript.lizenz = intData[5];
			gameScript.engine = intData[6];
			gameScript.kopierschutz = intData[7];
			gameScript.devKosten = intData[8];
			gameScript.gameplay_grafik = floatData[0];
			gameScript.story_spiellaenge = floatData[1];
			gameScript.atmosphaere_funktionen = floatData[2];
			gameScript.spieltiefe_einsteigerfreundlichkeit = floatData[3];
			gameScript.coregamer_casual = floatData[4];
			gameScript.guteGenreKombie = intData[9];
			gameScript.aktFeature = intData[10];
			gameScript.aktFortschritt = floatData[5];
			gameScript.needPoints = floatData[6];
			gameScript.marketing = floatData[7];
			gameScript.wochen_bis_veroeffentlicht = intData[34];
			gameScript.engineabgabe = intData[35];
			gameScript.typ = intData[36];
			gameScript.abopreis = intData[37];
			gameScript.abos = intData[38];
			gameScript.income_abos = intData[39];
			gameScript.teil = intData[40];
			// platform entries are written into the prefab's existing array, so that array must
			// hold at least four entries. features and sprache below replace their arrays instead.
			gameScript.platform[0] = intData[30];
			gameScript.platform[1] = intData[31];
			gameScript.platform[2] = intData[32];
			gameScript.platform[3] = intData[33];
			gameScript.pointsGrafik = floatData[14];
			gameScript.pointsSound = floatData[15];
			gameScript.pointsGameplay = floatData[16];
			gameScript.pointsTechnik = floatData[17];
			gameScript.pointsBugs = floatData[18];
			gameScript.gewichtung_grafik = intData[23];
			gameScript.gewichtung_sound = intData[24];
			gameScript.gewichtung_technik = intData[25];
			gameScript.gewichtung_gameplay = intData[26];
			gameScript.wertungGesamt = floatData[10];
			gameScript.wertungGrafik = floatData[11];
			gameScript.wertungSound = floatData[12];
			gameScript.wertungSteuerung = floatData[13];
			gameScript.jahr = intData[27];
			gameScript.monat = intData[28];
			gameScript.woche = intData[29];
			gameScript.startDevelopment = boolData[13];
			gameScript.playerGame = boolData[0];
			gameScript.fertig = boolData[1];
			gameScript.review = boolData[2];
			gameScript.verkaufEnde = boolData[3];
			gameScript.veroeffentlicht = boolData[4];
			gameScript.anleitung_sw = boolData[5];
			gameScript.anleitung_bunt = boolData[6];
			gameScript.tshirt = boolData[7];
			gameScript.poster = boolData[8];
			gameScript.aufkleber = boolData[9];
			gameScript.ballon = boolData[10];
			gameScript.karten = boolData[11];
			gameScript.kugelschreiber = boolData[12];
			gameScript.preis = intData[11];
			gameScript.publisherID = intData[12];
			gameScript.income = intData[13];
			gameScript.nachfolgerID = intData[14];
			gameScript.warteliste = intData[15];
			gameScript.lagerbestand = intData[16];
			gameScript.ausgaben_produktion = intData[17];
			gameScript.produktionskosten = intData[18];
			gameScript.fertigeFeatures = intData[19];
			gameScript.wochenImVerkauf = intData[20];
			gameScript.verkauftDieseWoche = intData[21];
			gameScript.verkauftInsgesamt = intData[22];
			gameScript.verkauftDieseWoche_Show = floatData[8];
			gameScript.verkauftInsgesamt_Show = floatData[9];
			// The g69_ and g70_ prefixes must match the ones used in SaveGames.
			gameScript.features = reader.ReadArray<bool>(new StringBuilder("g69_").Append(i).ToString());
			gameScript.sprache = reader.ReadArray<bool>(new StringBuilder("g70_").Append(i).ToString());
		}
	}
}
