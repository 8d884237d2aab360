/*
 * Runs the room-building flow as a three-state machine held in menuState: 0 shows the room
 * catalogue, 1 lets the player drag out the room's rectangle on the ground, and 2 lets them place
 * a door on a wall. RenderGUI draws the panel for the current state, while Update handles mouse
 * input for states 1 and 2. Picking a catalogue entry creates the room prefab and its roomScript,
 * dragging writes position and size into that script, and confirming the door builds the room,
 * charges its cost and rescans pathfinding. Cancelling from either build state destroys the
 * preview room and door and returns to state 0.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class buildRoomScript : MonoBehaviour
{
	private mainScript mS_;
	public GameObject[] prefabRooms;
	public GameObject prefabBuildRoomParticle;
	/// <summary>
	/// Base price for each room type, indexed the same way as prefabRooms and bmpRooms.
	/// </summary>
	public int[] preisRooms;
	public Texture2D[] bmpRooms;
	public GameObject prefabDoor_Vorschau;
	public Material groundMatieralBuild;
	public Material groundMatieralNormal;
	public LayerMask layerMaskSetDoor;
	public LayerMask layerMaskGround;
	private GameObject camera_;
	private Vector2 startPos;
	private Vector2 endPos;
	private Vector2 startPosOLD;
	private Vector2 endPosOLD;
	/// <summary>
	/// 0 = catalogue, 1 = sizing the room, 2 = placing the door; Update and RenderGUI both switch
	/// on it.
	/// </summary>
	private int menuState;
	/// <summary>
	/// Holds the latest result of roomScript.CreateRoomVorschau and blocks the build button while
	/// true.
	/// </summary>
	private bool cantCreateRoom;
	private GameObject door;
	private GameObject myRoom;
	private roomScript myRoomScript;
	private Vector2 scroll;
	private float buffer_scroll1;
	
	public virtual void Start()
	{
		mS_ = ((mainScript)(GameObject.Find("Main").GetComponent(typeof(mainScript))));
		camera_ = GameObject.Find("Camera");
	}
	
	public virtual void Update()
	{
	  switch (menuState)
	  {
	  case 1:
	  {
		SelectWallSize();
		CreateWallShow();
		break;
	  }
	  case 2:
	  {
		// A new coroutine is started every frame in state 2; most runs end in the same frame, and
		// only the confirming click waits one frame before rescanning.
		StartCoroutine(SelectDoor());
		break;
	  }
	  }
	}
	
	public virtual void RenderGUI()
	{
	  switch (menuState)
	  {
	  case 0:
	  {
		GUI_SelectRoom();
		break;
	  }
	  case 1:
	  {
		GUI_BuildRoom(0);
		break;
	  }
	  case 2:
	  {
		GUI_BuildRoom(1);
		break;
	  }
	  }
	}
	
	/// <summary>
	/// Cost is floor area times 500 plus the type's base price; absolute sizes are used because
	/// dragging left or back gives negative sizes, e.g. sizeX -4, sizeZ 3, base 1000 gives 4*3*500
	/// + 1000 = 7000. With no room selected the cost is 0.
	/// </summary>
	public virtual int GetBuildCosts(int t)
	{
		if (!myRoomScript)
		{
			return 0;
		}
		var preis = 0;
		var sizeX = Mathf.Abs(myRoomScript.sizeX);
		var sizeZ = Mathf.Abs(myRoomScript.sizeZ);
		preis = sizeX * sizeZ * 500;
		preis += preisRooms[t];
		return preis;
	}
	
	/// <summary>
	/// i = 0 draws the sizing panel and i = 1 the door panel; the group's x position slides in with
	/// mS_.sideScale.
	/// </summary>
	public virtual void GUI_BuildRoom(int i)
	{
		GUI.BeginGroup(new Rect(-200f + 200 * mS_.sideScale + 5, Screen.height - 455, 200, 300));
		mS_.Box(new Rect(0, 0, 200, 300), mS_.bmpTextures[74]);
		if (i == 0)
		{
			mS_.Text(new Rect(20, 3, 200, 30), mS_.tS_.text[48], 18, false, Color.black, Color.black);
		}
		if (i == 1)
		{
			mS_.Text(new Rect(20, 3, 200, 30), mS_.tS_.text[49], 18, false, Color.black, Color.black);
		}
		mS_.SetBold();
		mS_.Text(new Rect(20, 20, 200, 30), mS_.tS_.rooms[myRoomScript.typ], 15, false, Color.black, Color.black);
		mS_.Text(new Rect(20, 48, 200, 30), mS_.tS_.text[46], 14, false, Color.black, Color.black);
		mS_.TextRight(new Rect(0, 48, 180, 30), mS_.GetMoney(GetBuildCosts(myRoomScript.typ)) + "$", 14, false, mS_.colors[3], Color.black);
		mS_.SetNormal();
		if (i == 0)
		{
			mS_.RenderPic(new Rect(65, 93, 70, 70), bmpRooms[myRoomScript.typ]);
		}
		if (i == 1)
		{
			mS_.RenderPic(new Rect(65, 93, 70, 70), mS_.bmpTextures[119]);
		}
		if (i == 0)
		{
			if (cantCreateRoom == true)
			{
				mS_.SetColor(new Color(1f, 1f, 1f, 0.7f));
			}
			else
			{
				mS_.SetColor(Color.white);
			}
			// The button stays drawn at 70% alpha while the preview is invalid, and the
			// !cantCreateRoom check ignores presses on it.
			if (mS_.ButtonColor(new Rect(20, 200, 160, 40), mS_.tS_.text[9], mS_.tS_.hints[29], mS_.bmpTextures[28], mS_.bmpTextures[29], 18, Color.black) && !cantCreateRoom)
			{
				// Setting state 2 makes the next Update start SelectDoor, so the door preview is
				// created here in the same step.
				menuState = 2;
				CreateDoor();
				mS_.ResetScale();
				SetGroundMaterial(groundMatieralNormal);
				SetWallShowMaterial(groundMatieralBuild);
			}
			mS_.SetColor(Color.white);
		}
		// The Escape flag also cancels; it is cleared so that later code doesn't read the same key
		// press.
		if (mS_.ButtonColor(new Rect(20, 245, 160, 40), mS_.tS_.text[47], mS_.tS_.hints[8], mS_.bmpTextures[28], mS_.bmpTextures[29], 18, Color.black) || mS_.ifS_.key_esc == true)
		{
			mS_.ifS_.key_esc = false;
			if (i == 0)
			{
				SetGroundMaterial(groundMatieralNormal);
				menuState = 0;
				if (myRoom)
				{
					UnityEngine.Object.Destroy(myRoom);
				}
				mS_.ResetScale();
			}
			if (i == 1)
			{
				SetGroundMaterial(groundMatieralNormal);
				menuState = 0;
				if (myRoom)
				{
					UnityEngine.Object.Destroy(myRoom);
				}
				if (door)
				{
					UnityEngine.Object.Destroy(door);
				}
			}
		}
		GUI.EndGroup();
	}
	
	/// <summary>
	/// Lays out one button per non-null prefab, two per row, 260 px apart with 106 px between rows.
	/// The content is drawn only once sideScale reaches 0.9.
	/// </summary>
	public virtual void GUI_SelectRoom()
	{
		var i = 0;
		var count = 0;
		var y = 0;
		var x = 0;
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 300f, Screen.height * 0.5f - 260f, 600, 520));
		mS_.RenderSeite(new Rect(0, 0, 600, 520), mS_.tS_.text[44], 0, -2, -2, mS_.bmpTextures[20], string.Empty);
		if (!(mS_.sideScale >= 0.9f))
		{
			GUI.EndGroup();
			return;
		}
		GUI.BeginGroup(new Rect(25, 80, 600, 600));
		GUI.skin = mS_.guiSkins[0];
		scroll = GUI.BeginScrollView(new Rect(0, 0, 550, 400), scroll, new Rect(0, 0, 500, buffer_scroll1));
		i = 0;
		while (i < prefabRooms.Length)
		{
			if (prefabRooms[i])
			{
				RenderRoomButton(i, x, y);
				count++;
				x += 260;
				if (count > 1)
				{
					count = 0;
					x = 0;
					y += 106;
				}
			}
			i++;
		}
		GUI.EndScrollView();
		GUI.EndGroup();
		// The scroll height is computed after drawing, so it only takes effect on the next frame.
		// Example: with 5 rooms the last row starts at y = 212, which gives a height of 347.
		buffer_scroll1 = y + 135;
		GUI.EndGroup();
	}
	
	public virtual void RenderRoomButton(int i, int px, int py)
	{
		if (mS_.ButtonQuad(new Rect(px, py, 250, 96), string.Empty, mS_.tS_.roomHints[i], mS_.bmpTextures[22], null, 14, null))
		{
			// Types 0, 1 and 6 are always available; each other type needs its unlock flag, and
			// types 3 and 11 share the Produktion flag.
			if (i == 0 || i == 1 || i == 2 && mS_.freischaltungRoomForschung == true || i == 3 && mS_.freischaltungRoomProduktion == true || i == 4 && mS_.freischaltungRoomMarketing == true || i == 5 && mS_.freischaltungRoomSupport == true || i == 6 || i == 7 && mS_.freischaltungRoomAufenthaltsraum == true || i == 8 && mS_.freischaltungRoomMotionCapturing == true || i == 9 && mS_.freischaltungRoomServerRaum == true || i == 10 && mS_.freischaltungRoomAlphaTesting == true || i == 11 && mS_.freischaltungRoomProduktion == true || i == 12 && mS_.freischaltungRoomTraining == true || i == 13 && mS_.freischaltungRoomSound == true || i == 14 && mS_.freischaltungRoomGrafik == true)
			{
				// Type 1 cannot be built in scene "scene002"; the same case gets the lock icon
				// further down.
				if (!(Application.loadedLevelName == "scene002" && i == 1))
				{
					mS_.ResetScale();
					myRoom = (GameObject)UnityEngine.Object.Instantiate(prefabRooms[i], new Vector3(0, 0, 0), Quaternion.identity);
					myRoomScript = ((roomScript)(myRoom.GetComponent(typeof(roomScript))));
					myRoomScript.typ = i;
					myRoomScript.CreateNewRoom();
					menuState = 1;
					SetGroundMaterial(groundMatieralBuild);
					// Starts true, so the build button stays disabled until the first preview has
					// been checked.
					cantCreateRoom = true;
				}
			}
		}
		mS_.RenderPic(new Rect(px + 14, py + 14, 64, 64), bmpRooms[i]);
		mS_.SetBold();
		mS_.TextShadow(new Rect(px + 100, py + 10, 228, 30), mS_.tS_.rooms[i], 16, Color.white);
		mS_.TextShadow(new Rect(px + 100 + 30, py + 33, 228, 30), mS_.GetMoney(preisRooms[i]) + "$", 20, Color.white);
		mS_.SetNormal();
		mS_.RenderPic(new Rect(px + 100, py + 33 + 3, 25, 25), mS_.bmpTextures[88]);
		// bmpTextures[55] draws a lock overlay, using the same conditions that block selection
		// above.
		if (Application.loadedLevelName == "scene002" && i == 1)
		{
			mS_.RenderPic(new Rect(px + 5, py + 5, 48, 48), mS_.bmpTextures[55]);
		}
		if (i == 2 && !mS_.freischaltungRoomForschung)
		{
			mS_.RenderPic(new Rect(px + 5, py + 5, 48, 48), mS_.bmpTextures[55]);
		}
		if (i == 3 && !mS_.freischaltungRoomProduktion)
		{
			mS_.RenderPic(new Rect(px + 5, py + 5, 48, 48), mS_.bmpTextures[55]);
		}
		if (i == 4 && !mS_.freischaltungRoomMarketing)
		{
			mS_.RenderPic(new Rect(px + 5, py + 5, 48, 48), mS_.bmpTextures[55]);
		}
		if (i == 5 && !mS_.freischaltungRoomSupport)
		{
			mS_.RenderPic(new Rect(px + 5, py + 5, 48, 48), mS_.bmpTextures[55]);
		}
		if (i == 7 && !mS_.freischaltungRoomAufenthaltsraum)
		{
			mS_.RenderPic(new Rect(px + 5, py + 5, 48, 48), mS_.bmpTextures[55]);
		}
		if (i == 8 && !mS_.freischaltungRoomMotionCapturing)
		{
			mS_.RenderPic(new Rect(px + 5, py + 5, 48, 48), mS_.bmpTextures[55]);
		}
		if (i == 9 && !mS_.freischaltungRoomServerRaum)
		{
			mS_.RenderPic(new Rect(px + 5, py + 5, 48, 48), mS_.bmpTextures[55]);
		}
		if (i == 10 && !mS_.freischaltungRoomAlphaTesting)
		{
			mS_.RenderPic(new Rect(px + 5, py + 5, 48, 48), mS_.bmpTextures[55]);
		}
		if (i == 11 && !mS_.freischaltungRoomProduktion)
		{
			mS_.RenderPic(new Rect(px + 5, py + 5, 48, 48), mS_.bmpTextures[55]);
		}
		if (i == 12 && !mS_.freischaltungRoomTraining)
		{
			mS_.RenderPic(new Rect(px + 5, py + 5, 48, 48), mS_.bmpTextures[55]);
		}
		if (i == 13 && !mS_.freischaltungRoomSound)
		{
			mS_.RenderPic(new Rect(px + 5, py + 5, 48, 48), mS_.bmpTextures[55]);
		}
		if (i == 14 && !mS_.freischaltungRoomGrafik)
		{
			mS_.RenderPic(new Rect(px + 5, py + 5, 48, 48), mS_.bmpTextures[55]);
		}
	}
	
	public virtual void CreateDoor()
	{
		// The preview door is spawned at 9999, which SelectDoor treats as "not yet placed" and
		// refuses to confirm.
		door = (GameObject)UnityEngine.Object.Instantiate(prefabDoor_Vorschau, new Vector3(9999, 9999, 9999), Quaternion.identity);
		door.transform.eulerAngles = new Vector3(-90, 0, 0);
	}
	
	/// <summary>
	/// Swaps each "WallShow" preview for a particle effect one unit above it and destroys the
	/// preview. It then builds the real room and makes every character that has a path recompute
	/// it.
	/// </summary>
	public virtual void CreateWallEnd()
	{
		var GO_LIST = GameObject.FindGameObjectsWithTag("WallShow");
		for (int i = 0; i < GO_LIST.Length; i++)
		{
			var wall = GO_LIST[i];
			var go = (GameObject)UnityEngine.Object.Instantiate(prefabBuildRoomParticle, wall.transform.position, Quaternion.Euler(-90f, 0f, 0f));
			var p = go.transform.position;
			p.y = p.y + 1;
			go.transform.position = p;
			UnityEngine.Object.Destroy(wall, 0.01f);
		}
		myRoomScript.CreateRoom(true);
		mS_.PlaySound("SoundBuild");
		GO_LIST = GameObject.FindGameObjectsWithTag("Character");
		for (int i = 0; i < GO_LIST.Length; i++)
		{
			var pfs = (pathfindScript)GO_LIST[i].GetComponent(typeof(pathfindScript));
			if (pfs.path != null)
			{
				pfs.RecalculatePath();
			}
		}
	}
	
	public virtual void CreateWallShow()
	{
		if (menuState != 1)
		{
			return;
		}
		if (mS_.hover.Length > 0)
		{
			return;
		}
		if (!myRoom)
		{
			return;
		}
		// The preview is recomputed only when the drag changed since SelectWallSize saved the old
		// values this frame, so Update must call SelectWallSize first.
		if (startPosOLD != startPos || endPosOLD != endPos)
		{
			cantCreateRoom = myRoomScript.CreateRoomVorschau();
		}
	}
	
	public virtual void SelectWallSize()
	{
		if (menuState != 1)
		{
			return;
		}
		if (mS_.hover.Length > 0)
		{
			return;
		}
		if (!myRoom)
		{
			return;
		}
		startPosOLD = startPos;
		endPosOLD = endPos;
		var hit = default(RaycastHit);
		var ray = default(Ray);
		if (Input.GetMouseButtonDown(0))
		{
			// The press uses the position of the ground object that was hit, not the exact hit
			// point, to set the origin. Holding the button sets the size as a truncated
			// difference, e.g. posX 3 and a hit at x 7 give sizeX 4, and a hit at x 1 gives -2.
			ray = camera_.camera.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit, 500, layerMaskGround.value))
			{
				startPos.x = hit.transform.position.x;
				startPos.y = hit.transform.position.z;
				myRoomScript.posX = (int)hit.transform.position.x;
				myRoomScript.posZ = (int)hit.transform.position.z;
			}
		}
		if (Input.GetMouseButton(0))
		{
			ray = camera_.camera.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit, 500, layerMaskGround.value))
			{
				endPos.x = hit.transform.position.x;
				endPos.y = hit.transform.position.z;
				myRoomScript.sizeX = (int)(hit.transform.position.x - myRoomScript.posX);
				myRoomScript.sizeZ = (int)(hit.transform.position.z - myRoomScript.posZ);
			}
		}
	}
	
	public virtual IEnumerator SelectDoor()
	{
		if (menuState != 2)
		{
			yield break;
		}
		if (mS_.hover.Length > 0)
		{
			yield break;
		}
		if (!door)
		{
			yield break;
		}
		var hit = default(RaycastHit);
		var ray = camera_.camera.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit, 500, layerMaskSetDoor.value))
		{
			var pos = new Vector2();
			pos.x = hit.transform.position.x;
			pos.y = hit.transform.position.z;
			// The door moves only if all four neighbouring map cells are 0; otherwise it keeps its
			// last accepted position.
			if (mS_.mapArray[(int)(pos.x + 1), (int)pos.y] == 0 && mS_.mapArray[(int)(pos.x - 1), (int)pos.y] == 0 && mS_.mapArray[(int)pos.x, (int)(pos.y + 1)] == 0 && mS_.mapArray[(int)pos.x, (int)(pos.y - 1)] == 0)
			{
				door.transform.position = new Vector3(pos.x, 0, pos.y);
				door.transform.eulerAngles = hit.transform.eulerAngles;
			}
		}
		// The click confirms only once the door has moved off its 9999 spawn point.
		if (Input.GetMouseButtonDown(0))
		{
			if (!((door.transform.position.x >= 9999)))
			{
				if (!((door.transform.position.z >= 9999)))
				{
					myRoomScript.doorX = (int)door.transform.position.x;
					myRoomScript.doorZ = (int)door.transform.position.z;
					menuState = 0;
					mS_.menuState = 0;
					UnityEngine.Object.Destroy(door);
					CreateWallEnd();
					// The cost is taken after CreateWallEnd and reads the same sizeX and sizeZ
					// that were used for the build.
					mS_.money = mS_.money - GetBuildCosts(myRoomScript.typ);
					// Waiting one frame lets this frame's Destroy calls take effect before the A*
					// graph is rescanned.
					yield return null;
					AstarPath.active.Scan();
					mS_.ResetScale();
					mS_.lS_.SetWallTransparent(mS_.invisWalls);
				}
			}
		}
		yield break;
	}
	
	public virtual void SetGroundMaterial(Material mat)
	{
	}
	
	public virtual void SetWallShowMaterial(Material mat)
	{
	}
}
