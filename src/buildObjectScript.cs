/*
 * Runs a build mode with three states held in menuState: 0 draws a scrolling catalogue of object
 * tiles, 1 places a newly bought object and 2 moves an existing one. Picking a tile calls
 * CreateGhostObject, which spawns the chosen prefab and its matching Fail prefab out of sight and
 * switches to state 1. Update then calls PlaceObject every frame. PlaceObject raycasts from the
 * camera, snaps both instances to the hit cell, swaps the ghost's layer and shows the Fail copy
 * when placement is blocked, and on a valid click commits through oS_.SetObject. RenderGUI only
 * draws the panel for the current state, and since it uses GUI calls it must run during Unity's
 * IMGUI pass.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class buildObjectScript : MonoBehaviour
{
    /// <summary>
    /// Every array here and the tS_.objects and tS_.objectHints lists are indexed by the same
    /// object id. Each one must have an entry for every id the catalogue draws, up to 73.
    /// </summary>
    public GameObject[] prefabObject;
    public GameObject[] prefabObject_Fail;
    public LayerMask layerMaskDevelopment;
    public int[] preisObjects;
    public Texture2D[] objectPics;
    private mainScript mS_;
    private textScript tS_;
    private buildRoomScript brS_;
    /// <summary>
    /// Holds 0 for the catalogue, 1 for building and 2 for moving. Both Update and RenderGUI switch
    /// on it, so changing it changes per-frame input handling and the drawn panel together.
    /// </summary>
    private int menuState;
    private GameObject camera_;
    /// <summary>
    /// myObject is the ghost that follows the mouse and, once placed, becomes the built object
    /// itself. myObject_Fail is its companion, shown in its place while the position is invalid.
    /// </summary>
    private GameObject myObject;
    private GameObject myObject_Fail;
    private objectColliderScript ocS_;
    private objectScript oS_;
    /// <summary>
    /// Rotation sets this to 0.1, and Update counts it down by frame time. A key or scroll notch
    /// therefore rotates at most once per 0.1 s instead of once per frame.
    /// </summary>
    private float rotationTimer;
    private int selectedObject;
    private Vector2 scroll;
    private float buffer_scroll1;
    private int selectedRoom;
    /// <summary>
    /// Layout cursor for the catalogue. Each tile adds 130 to x, and rows and titles add to y.
    /// </summary>
    private Vector2 globalPos;
    /// <summary>
    /// Set only by RenderBuildButton. After a normal placement it is used to spawn the next ghost
    /// of the same type. Head office tiles do not set it, but their placement path never reads it.
    /// </summary>
    private int selObjBuffer = -1;

    public virtual void Start()
    {
        mS_ = (mainScript) GetComponent(typeof(mainScript));
        tS_ = (textScript) GetComponent(typeof(textScript));
        brS_ = (buildRoomScript) GetComponent(typeof(buildRoomScript));
        // Looked up by name. PlaceObject builds its mouse ray from this object's camera.
        camera_ = GameObject.Find("Camera");
    }

    public virtual void Update()
    {
        switch (menuState)
        {
            case 1:
                PlaceObject(false);
                break;
            case 2:
                PlaceObject(true);
                break;
        }
        // Decremented in every state, so it goes below zero while idle. The rotation checks only
        // test for <= 0.
        rotationTimer -= Time.deltaTime;
    }

    public virtual void RenderGUI()
    {
        switch (menuState)
        {
            case 0:
                GUI_SelectObject();
                break;
            case 1:
                GUI_BuildObject();
                break;
            case 2:
                GUI_VerschiebeObject();
                break;
        }
    }

    /// <summary>
    /// The whole list is rebuilt on every GUI pass, so the cursor must go back to the origin before
    /// any tile is drawn.
    /// </summary>
    public virtual void GUI_SelectObject()
    {
        globalPos = new Vector2(0, 0);
        GUI.BeginGroup(new Rect(Screen.width*0.5f - 300, Screen.height*0.5f - 260, 600, 520));
        mS_.RenderSeite(new Rect(0, 0, 600, 520), mS_.tS_.text[67], 0, -2, -2, mS_.bmpTextures[20], string.Empty);
        // Both branches must close the outer group. The full branch opens three containers (two
        // groups and a scroll view) and closes all three.
        if (mS_.sideScale >= 0.9f)
        {
            GUI.BeginGroup(new Rect(25, 80, 600, 600));
            GUI.skin = mS_.guiSkins[0];
            // The content height is fixed at 4100. Adding tiles or sections pushes the final y
            // down, and anything beyond that height cannot be scrolled to.
            scroll = GUI.BeginScrollView(new Rect(0, 0, 550, 400), scroll, new Rect(0, 0, 500, 4100));
            RenderTitle(tS_.text[207]);
            RenderBuildButton(0);
            RenderBuildButton(1);
            RenderBuildButton(47);
            RenderBuildButton(48);
            // Rows wrap by hand after four tiles: x goes back to 0 and y goes up by 150, which is
            // the 148-pixel tile plus a 2-pixel gap.
            globalPos.x = 0;
            globalPos.y += 150;
            RenderBuildButton(49);
            RenderBuildButton(50);
            RenderBuildButton(51);
            RenderBuildButton(52);
            globalPos.x = 0;
            globalPos.y += 150;
            RenderBuildButton(53);
            RenderTitle(tS_.rooms[1]);
            // This section uses the head office variant, which checks unlock counts and existing
            // head offices before allowing a build.
            RenderBuildButtonHeadOffice(58);
            RenderBuildButtonHeadOffice(59);
            RenderBuildButtonHeadOffice(60);
            RenderBuildButtonHeadOffice(61);
            globalPos.x = 0;
            globalPos.y += 150;
            RenderBuildButtonHeadOffice(62);
            RenderBuildButtonHeadOffice(63);
            RenderBuildButtonHeadOffice(64);
            RenderBuildButtonHeadOffice(65);
            RenderTitle(tS_.text[208]);
            RenderBuildButton(20);
            RenderBuildButton(21);
            RenderBuildButton(22);
            RenderBuildButton(39);
            globalPos.x = 0;
            globalPos.y += 150;
            RenderBuildButton(40);
            RenderBuildButton(41);
            RenderBuildButton(23);
            RenderBuildButton(24);
            globalPos.x = 0;
            globalPos.y += 150;
            RenderBuildButton(25);
            RenderBuildButton(17);
            RenderBuildButton(18);
            RenderBuildButton(19);
            globalPos.x = 0;
            globalPos.y += 150;
            RenderBuildButton(5);
            RenderTitle(tS_.text[209]);
            RenderBuildButton(14);
            RenderBuildButton(15);
            RenderBuildButton(16);
            RenderTitle(tS_.text[210]);
            RenderBuildButton(45);
            RenderBuildButton(46);
            RenderBuildButton(28);
            RenderBuildButton(26);
            globalPos.x = 0;
            globalPos.y += 150;
            RenderBuildButton(2);
            RenderBuildButton(3);
            RenderBuildButton(4);
            RenderBuildButton(6);
            globalPos.x = 0;
            globalPos.y += 150;
            RenderBuildButton(42);
            RenderTitle(tS_.rooms[7]);
            RenderBuildButton(11);
            RenderBuildButton(12);
            RenderBuildButton(13);
            RenderBuildButton(29);
            globalPos.x = 0;
            globalPos.y += 150;
            RenderBuildButton(30);
            RenderBuildButton(31);
            RenderBuildButton(32);
            RenderBuildButton(33);
            globalPos.x = 0;
            globalPos.y += 150;
            RenderBuildButton(34);
            RenderBuildButton(35);
            RenderBuildButton(36);
            RenderBuildButton(37);
            globalPos.x = 0;
            globalPos.y += 150;
            RenderBuildButton(38);
            RenderBuildButton(27);
            RenderBuildButton(9);
            RenderTitle(tS_.rooms[12]);
            RenderBuildButton(54);
            RenderBuildButton(55);
            RenderBuildButton(56);
            RenderBuildButton(57);
            RenderTitle(tS_.rooms[9]);
            RenderBuildButton(70);
            RenderBuildButton(71);
            RenderBuildButton(72);
            RenderTitle(tS_.rooms[3]);
            RenderBuildButton(10);
            RenderBuildButton(67);
            RenderBuildButton(68);
            RenderTitle(tS_.rooms[11]);
            RenderBuildButton(66);
            RenderBuildButton(69);
            RenderBuildButton(73);
            RenderTitle(tS_.rooms[6]);
            RenderBuildButton(7);
            RenderBuildButton(8);
            RenderBuildButton(43);
            RenderBuildButton(44);
            GUI.EndScrollView();
            GUI.EndGroup();
            GUI.EndGroup();
        }
        else
        {
            GUI.EndGroup();
        }
    }

    /// <summary>
    /// Draws one 128x148 tile at the cursor and moves the cursor right by 130. The button is drawn
    /// first, so the picture, name and price are painted over it. A click remembers the id and
    /// enters build mode with a ghost of that object.
    /// </summary>
    public virtual void RenderBuildButton(int selObj)
    {
        int x = (int) globalPos.x;
        int y = (int) globalPos.y;
        if (mS_.ButtonQuad(new Rect(x, y, 128, 148), string.Empty, tS_.objectHints[selObj], mS_.bmpTextures[22],
            (Texture2D) null, 14, (Texture2D) null))
        {
            selObjBuffer = selObj;
            CreateGhostObject(selObj, 1);
        }
        mS_.RenderPic(new Rect(x + 14, y + 14, 100, 100), objectPics[selObj]);
        mS_.SetBold();
        mS_.TextAlign(new Rect(x + 8, y + 60, 114, 60), tS_.objects[selObj], 12, true, Color.white, Color.black, TextAnchor.LowerCenter);
        mS_.Text(new Rect(x + 8, (y + 120) - 8, 228, 30), mS_.GetMoney(preisObjects[selObj]) + "$", 15, true, mS_.colors[0], Color.black);
        mS_.SetNormal();
        globalPos.x = globalPos.x + 130;
        // Three base icons are drawn first, then one icon per quality point over the first slots.
        // For example, quality 2 covers slots 0 and 1 and leaves slot 2 as the base icon.
        for (int i = 0; i < 3; i++)
        {
            mS_.RenderPic(new Rect(x + 5 + i*16, y + 5, 16, 16), mS_.bmpTextures[52]);
        }
        // Quality is read from the prefab's objectScript, not from any spawned instance.
        objectScript objectScript = (objectScript) prefabObject[selObj].GetComponent(typeof(objectScript));
        for (int j = 0; j < objectScript.quality; j++)
        {
            mS_.RenderPic(new Rect(x + 5 + j*16, y + 5, 16, 16), mS_.bmpTextures[53]);
        }
    }

    /// <summary>
    /// Same tile layout, but with two gates. It scans every object tagged "Object" on each GUI
    /// pass, and finds a head office when any has typ 59 through 66.
    /// </summary>
    public virtual void RenderBuildButtonHeadOffice(int selObj)
    {
        bool headOfficeExists = false;
        GameObject[] objects = null;
        objects = GameObject.FindGameObjectsWithTag("Object");
        for (int i = 0; i < objects.Length; i++)
        {
            objectScript objectScript = (objectScript) objects[i].GetComponent(typeof(objectScript));
            if (objectScript.typ == 59 || objectScript.typ == 60 || objectScript.typ == 61 || objectScript.typ == 62 ||
                objectScript.typ == 63 || objectScript.typ == 64 || objectScript.typ == 65 || objectScript.typ == 66)
            {
                headOfficeExists = true;
            }
        }
        // Unlock counts needed per id: 58 needs 3, 59 needs 6, up to 63 needs 18, 64 needs 19 and
        // 65 needs 20. Any other id needs 0. Each is compared with mS_.fsS_.GetFreischaltungen().
        int neededUnlocks = 0;
        switch (selObj)
        {
            case 58:
                neededUnlocks = 3;
                break;
            case 59:
                neededUnlocks = 6;
                break;
            case 60:
                neededUnlocks = 9;
                break;
            case 61:
                neededUnlocks = 12;
                break;
            case 62:
                neededUnlocks = 15;
                break;
            case 63:
                neededUnlocks = 18;
                break;
            case 64:
                neededUnlocks = 19;
                break;
            case 65:
                neededUnlocks = 20;
                break;
        }
        int x = (int) globalPos.x;
        int y = (int) globalPos.y;
        if (mS_.ButtonQuad(new Rect(x, y, 128, 148), string.Empty, tS_.objectHints[selObj], mS_.bmpTextures[22],
            (Texture2D) null, 14, (Texture2D) null))
        {
            // A ghost is created only when no head office exists and enough unlocks are reached.
            // If one exists, the click instead fills mS_'s event fields and sets mS_.menuState to
            // 14. A locked tile with no head office does nothing.
            if (!headOfficeExists && neededUnlocks <= mS_.fsS_.GetFreischaltungen())
            {
                CreateGhostObject(selObj, 1);
            }
            if (headOfficeExists == true)
            {
                mS_.menuState = 14;
                mS_.eventString = tS_.text[216];
                mS_.eventPic = mS_.bmpTextures[50];
                mS_.ResetScale();
            }
        }
        mS_.RenderPic(new Rect(x + 14, y + 14, 100, 100), objectPics[selObj]);
        mS_.SetBold();
        mS_.TextAlign(new Rect(x + 8, y + 60, 114, 60), tS_.objects[selObj], 12, true, Color.white, Color.black, TextAnchor.LowerCenter);
        mS_.Text(new Rect(x + 8, (y + 120) - 8, 228, 30), mS_.GetMoney(preisObjects[selObj]) + "$", 15, true, mS_.colors[0], Color.black);
        mS_.SetNormal();
        globalPos.x = globalPos.x + 130;
        objectScript prefabScript = (objectScript) prefabObject[selObj].GetComponent(typeof(objectScript));
        // Quality is shown as one icon plus an "x N" label, not as the three-slot row.
        mS_.RenderPic(new Rect(x + 5, y + 7, 16, 16), mS_.bmpTextures[53]);
        mS_.SetBold();
        mS_.Text(new Rect(x + 25, y, 50, 30), "x " + prefabScript.quality, 15, true, mS_.colors[0], Color.black);
        mS_.SetNormal();
        // When locked, a greyed second button with a different hint is drawn over the tile; its
        // click result is ignored. The needed unlock count is drawn on top of it.
        if (neededUnlocks > mS_.fsS_.GetFreischaltungen())
        {
            mS_.SetColor(new Color(0.5f, 0.5f, 0.5f, 0.7f));
            if (mS_.ButtonQuad(new Rect(x, y, 128, 148), string.Empty, tS_.hints[57], mS_.bmpTextures[22], (Texture2D) null,
                14, (Texture2D) null))
            {
            }
            mS_.SetColor(Color.white);
            mS_.RenderPic(new Rect(x + 34, y + 14, 64, 64), mS_.bmpTextures[102]);
            mS_.SetBold();
            mS_.TextCenter(new Rect(x + 34, y + 54, 64, 64), neededUnlocks.ToString(), 22, true, Color.white, Color.black);
            mS_.SetNormal();
        }
        else if (headOfficeExists == true)
        {
            mS_.RenderPic(new Rect(x + 85, y + 8, 32, 32), mS_.bmpTextures[27]);
        }
    }

    /// <summary>
    /// Starts a section at column 0. Except for the very first title, it first adds 185 to y to
    /// step past the last row of tiles, because rows only advance y when they wrap. For example,
    /// the first title sits at y 0 with tiles at 35, and the next title lands at 35 + 185 = 220.
    /// </summary>
    public virtual void RenderTitle(string txt)
    {
        globalPos.x = 0;
        if (globalPos.y != 0)
        {
            globalPos.y += 185;
        }
        int x = (int) globalPos.x;
        int y = (int) globalPos.y;
        mS_.Box(new Rect(x, y, 520, 30), mS_.bmpTextures[60]);
        mS_.SetBold();
        mS_.Text(new Rect(x + 5, y + 1, 500, 30), txt, 16, true, Color.white, Color.black);
        mS_.SetNormal();
        globalPos.x = 0;
        globalPos.y += 35;
    }

    /// <summary>
    /// Both instances spawn at (9999, 9999, 9999) so they stay out of view until PlaceObject moves
    /// them under the mouse. The component references cached here are what PlaceObject uses each
    /// frame. The previous ghost is not destroyed here, so callers must already have placed or
    /// destroyed it.
    /// </summary>
    public virtual void CreateGhostObject(int i, int mstat)
    {
        selectedObject = i;
        mS_.ResetScale();
        menuState = mstat;
        myObject =
            (GameObject)
                Instantiate(prefabObject[selectedObject], new Vector3(9999,9999,9999), Quaternion.identity);
        ocS_ = (objectColliderScript) myObject.GetComponent(typeof(objectColliderScript));
        oS_ = (objectScript) myObject.GetComponent(typeof(objectScript));
        // The chosen id is passed to the spawned instance's own objectScript.
        oS_.selObj=selectedObject;
        myObject_Fail =
            (GameObject) Instantiate(prefabObject_Fail[selectedObject], new Vector3(9999,9999,9999), Quaternion.identity);
    }

    public virtual void GUI_BuildObject()
    {
        // The panel x follows mS_.sideScale. At 0 it is -195, fully off screen, and at 1 it is 5.
        GUI.BeginGroup(new Rect(-200 + 200*mS_.sideScale + 5, Screen.height - 435, 200, 300));
        mS_.Box(new Rect(0, 0, 200, 270), mS_.bmpTextures[74]);
        mS_.SetBold();
        mS_.Text(new Rect(20, 0, 200, 50), tS_.text[67], 18, true, Color.white, Color.black);
        mS_.Text(new Rect(20, 34, 150, 50), tS_.objects[selectedObject], 14, false, mS_.colors[2], Color.black);
        mS_.Text(new Rect(20, 66, 200, 30), tS_.text[54], 14, false, Color.black, Color.black);
        mS_.TextRight(new Rect(0, 66, 180, 30), mS_.GetMoney(preisObjects[selectedObject])+"$", 14, false, mS_.colors[3],Color.black);
        mS_.SetNormal();
        mS_.RenderPic(new Rect(50, 100, 100, 100), objectPics[selectedObject]);
        objectScript objectScript = (objectScript) prefabObject[selectedObject].GetComponent(typeof(objectScript));
        // Quality up to 3 uses the three-slot icon row. Higher values switch to one icon with an
        // "x N" label.
        if (objectScript.quality <= 3)
        {
            int i = 0;
            for (i = 0; i < 3; i++)
            {
                mS_.RenderPic(new Rect(20 + i*16, 88, 16, 16), mS_.bmpTextures[52]);
            }
            for (i = 0; i < objectScript.quality; i++)
            {
                mS_.RenderPic(new Rect(20 + i*16, 88, 16, 16), mS_.bmpTextures[53]);
            }
        }
        else
        {
            mS_.RenderPic(new Rect(20, 88, 16, 16), mS_.bmpTextures[53]);
            mS_.SetBold();
            mS_.Text(new Rect(45, 81, 50, 30), "x " + objectScript.quality, 15, true, mS_.colors[0], Color.black);
            mS_.SetNormal();
        }
        // The cancel button and Esc share this path. key_esc is cleared so Esc is consumed only
        // once. The (bool) casts use Unity's object truth test, so the ghost and Fail copy are
        // only destroyed if they still exist.
        if (mS_.ButtonColor(new Rect(20, 215, 160, 40), tS_.text[47], tS_.hints[8],
            mS_.bmpTextures[28], mS_.bmpTextures[29], 18, Color.black) || mS_.ifS_.key_esc == true)
        {
            mS_.ifS_.key_esc = false;
            menuState = 0;
            if ((bool) myObject)
            {
                Destroy(myObject);
            }
            if ((bool) myObject_Fail)
            {
                Destroy(myObject_Fail);
            }
            mS_.ResetScale();
        }
        GUI.EndGroup();
        RenderScrollradInfo();
    }

    /// <summary>
    /// Draws a fixed hint panel, centred near the bottom of the screen. Both the build and move
    /// panels call it after closing their own groups.
    /// </summary>
    public virtual void RenderScrollradInfo()
    {
        GUI.BeginGroup(new Rect(Screen.width*0.5f - 150, Screen.height - 120, 300, 200));
        mS_.RenderPic(new Rect(120, 0, 64, 64), mS_.bmpTextures[141]);
        mS_.SetBold();
        mS_.TextCenter(new Rect(0, 55, 300, 60), tS_.text[231], 15, true, Color.white, Color.black);
        mS_.SetNormal();
        GUI.EndGroup();
    }

    /// <summary>
    /// Opens three groups: the panel, a -35 offset for the text and a +3 offset for the quality
    /// row. They are closed in reverse order.
    /// </summary>
    public virtual void GUI_VerschiebeObject()
    {
        GUI.BeginGroup(new Rect(-200 + 200*mS_.sideScale + 5, Screen.height - 435, 200, 300));
        mS_.Box(new Rect(0, 0, 200, 240), mS_.bmpTextures[74]);
        GUI.BeginGroup(new Rect(0, -35, 500, 500));
        mS_.SetBold();
        mS_.Text(new Rect(20, 34, 150, 50), tS_.objects[selectedObject], 14, true, Color.white, Color.black);
        mS_.Text(new Rect(20, 68, 200, 30), tS_.text[54], 14, false, Color.black, Color.black);
        mS_.TextRight(new Rect(0, 68, 180, 30), mS_.GetMoney(preisObjects[selectedObject])+"$", 14, false, mS_.colors[3],Color.black);
        mS_.SetNormal();
        mS_.RenderPic(new Rect(50, 100, 100, 100), objectPics[selectedObject]);
        GUI.BeginGroup(new Rect(0, 3, 500, 500));
        objectScript objectScript = (objectScript) prefabObject[selectedObject].GetComponent(typeof(objectScript));
        if (objectScript.quality <= 3)
        {
            int i = 0;
            for (i = 0; i < 3; i++)
            {
                mS_.RenderPic(new Rect(20 + i*16, 88, 16, 16), mS_.bmpTextures[52]);
            }
            for (i = 0; i < objectScript.quality; i++)
            {
                mS_.RenderPic(new Rect(20 + i*16, 88, 16, 16), mS_.bmpTextures[53]);
            }
        }
        else
        {
            mS_.RenderPic(new Rect(20, 88, 16, 16), mS_.bmpTextures[53]);
            mS_.SetBold();
            mS_.Text(new Rect(45, 81, 50, 30), "x " + objectScript.quality, 15, true, mS_.colors[0], Color.black);
            mS_.SetNormal();
        }
        GUI.EndGroup();
        // This button ends move mode and refunds half the price, truncated when cast to long. For
        // example, a price of 125 adds 62. It then destroys both instances and rescans the A*
        // graph, so pathfinding reflects the removed object.
        if (mS_.ButtonColor(new Rect(20, 215, 160, 40), tS_.text[211], tS_.hints[8], mS_.bmpTextures[28],
            mS_.bmpTextures[29], 18, Color.black))
        {
            menuState = 0;
            mS_.menuState = 0;
            mS_.money = (long) (mS_.money + (preisObjects[selectedObject]*0.5f));
            mS_.PlaySound("SoundCoin");
            if ((bool) myObject)
            {
                Destroy(myObject);
            }
            if ((bool) myObject_Fail)
            {
                Destroy(myObject_Fail);
            }
            mS_.ResetScale();
            AstarPath.active.Scan();
        }
        GUI.EndGroup();
        GUI.EndGroup();
        RenderScrollradInfo();
    }

    /// <summary>
    /// Called every frame by Update in states 1 and 2. The flag selects move behaviour (no charge,
    /// exit after one placement) over build behaviour.
    /// </summary>
    public virtual void PlaceObject(bool verschieben)
    {
        switch (menuState)
        {
            case 1:
            case 2:
            {
                // Nothing happens while mS_.hover has entries or when no ghost exists.
                if (mS_.hover.Length <= 0 && (bool) myObject)
                {
                    RaycastHit raycastHit;
                    raycastHit = new RaycastHit();
                    Ray ray = camera_.camera.ScreenPointToRay(Input.mousePosition);
                    Vector2 vector;
                    vector = new Vector2();
                    // The raycast uses the ghost's own layerMask and a 500-unit range. The ghost
                    // snaps to the hit object's transform position, not the exact hit point, with
                    // y forced to 0.
                    if (Physics.Raycast(ray, out raycastHit, 500, (int) oS_.layerMask))
                    {
                        vector.x = raycastHit.transform.position.x;
                        vector.y = raycastHit.transform.position.z;
                        myObject.transform.position = new Vector3(vector.x, 0, vector.y);
                        // Called directly so cantPlace reflects the position just set, before it
                        // is read below.
                        ocS_.Update();
                        bool enableDC = true;
                        // Objects with onlyOnWall need mapArray at the truncated x,z to equal 1.
                        // For example, a hit at (12.0, 7.0) checks mapArray[12, 7]; any other
                        // value blocks placement.
                        if (oS_.onlyOnWall == true)
                        {
                            if (mS_.mapArray[(int) vector.x, (int) vector.y] == 1)
                            {
                                enableDC = true;
                                Debug.Log("OK");
                            }
                            else
                            {
                                enableDC = false;
                                Debug.Log("FALSE");
                            }
                        }
                        // Valid: the Fail copy is parked at y 9999 and the ghost's GFX goes to
                        // layer 22. Invalid: the Fail copy is brought down to y 0 at the same cell
                        // and the ghost's GFX goes to layer 23.
                        if (!ocS_.cantPlace && enableDC)
                        {
                            if ((bool) myObject_Fail)
                            {
                                myObject_Fail.transform.position = new Vector3(vector.x, 9999, vector.y);
                            }
                            SetLayer_ObjectGFX(myObject);
                        }
                        else
                        {
                            if ((bool) myObject_Fail)
                            {
                                myObject_Fail.transform.position = new Vector3(vector.x, 0, vector.y);
                            }
                            SetLayer_ObjectGFXFalse(myObject);
                        }
                        // The n key or scrolling up turns the ghost by +90 degrees; m or scrolling
                        // down turns it by -90. The Fail copy is turned by the same amount so the
                        // two stay aligned.
                        if ((Input.GetKeyUp("n") || (Input.GetAxis("Mouse ScrollWheel") > 0)) && rotationTimer <= 0)
                        {
                            Vector3 eulerAngles = myObject.transform.eulerAngles;
                            eulerAngles.y = myObject.transform.eulerAngles.y + 90;
                            myObject.transform.eulerAngles = eulerAngles;
                            Vector3 failAngles = myObject_Fail.transform.eulerAngles;
                            failAngles.y = myObject_Fail.transform.eulerAngles.y + 90;
                            myObject_Fail.transform.eulerAngles = failAngles;
                            rotationTimer = 0.1f;
                        }
                        if ((Input.GetKeyUp("m") || (Input.GetAxis("Mouse ScrollWheel") < 0)) && rotationTimer <= 0)
                        {
                            Vector3 eulerAngles = myObject.transform.eulerAngles;
                            eulerAngles.y = myObject.transform.eulerAngles.y - 90;
                            myObject.transform.eulerAngles = eulerAngles;
                            Vector3 failAngles = myObject_Fail.transform.eulerAngles;
                            failAngles.y = myObject_Fail.transform.eulerAngles.y - 90;
                            myObject_Fail.transform.eulerAngles = failAngles;
                            rotationTimer = 0.1f;
                        }
                        // For valid wall objects, the manual rotation is overridden. The first
                        // Wall-tagged object at exactly the same x and z sets the ghost's yaw to
                        // that wall's yaw plus 90, and the Fail copy copies it.
                        if ((oS_.onlyOnWall == true) && (enableDC == true))
                        {
                            GameObject[] walls = null;
                            walls = GameObject.FindGameObjectsWithTag("Wall");
                            int i = 0;
                            while (i < walls.Length)
                            {
                                if (walls[i].transform.position.x == myObject.transform.position.x)
                                {
                                    if (walls[i].transform.position.z == myObject.transform.position.z)
                                    {
                                        Vector3 eulerAngles = myObject.transform.eulerAngles;
                                        eulerAngles.y = walls[i].transform.eulerAngles.y + 90;
                                        myObject.transform.eulerAngles = eulerAngles;
                                        Vector3 failAngles = myObject_Fail.transform.eulerAngles;
                                        failAngles.y = myObject.transform.eulerAngles.y;
                                        myObject_Fail.transform.eulerAngles = failAngles;
                                        break;
                                    }
                                }
                                i++;
                            }
                        }
                        // Committing needs all of these: ocS_.timer above 3, a left-click this
                        // frame, a placeable position, mS_.mouseOff false, and the wall check
                        // passed.
                        if (((ocS_.timer > 3) && Input.GetMouseButtonDown(0)) && (!ocS_.cantPlace && !mS_.mouseOff) &&
                            (enableDC == true))
                        {
                            mS_.PlaySound("SoundBuild");
                            // The room ID comes from the roomScript on the hit transform's parent,
                            // so every surface the mask can hit must have such a parent.
                            int ID = ((roomScript) raycastHit.transform.parent.GetComponent(typeof(roomScript))).ID;
                            // The ghost itself becomes the placed object. It gets the truncated x,
                            // z and yaw plus the room ID, its GFX goes to layer 23, and only the
                            // Fail copy is destroyed.
                            oS_.SetObject((int) vector.x, (int) vector.y, (int) myObject.transform.eulerAngles.y, ID);
                            SetLayer_ObjectGFXFalse(myObject);
                            Destroy(myObject_Fail);
                            if (verschieben == true)
                            {
                                menuState = 0;
                                mS_.menuState = 0;
                            }
                            // Build mode charges the price. Head office ids 58 to 65 then end the
                            // mode. Other ids immediately spawn a new ghost of the buffered type,
                            // so several can be placed in a row, and show a flying-money effect
                            // for the price. selectedObject already equals selObjBuffer at that
                            // point.
                            if (!verschieben)
                            {
                                mS_.money = mS_.money - preisObjects[selectedObject];
                                if (selectedObject == 58 || selectedObject == 59 || selectedObject == 60 || selectedObject == 61 || selectedObject == 62 || selectedObject == 63 || selectedObject == 64 || selectedObject == 65)
                                {
                                    menuState = 0;
                                    mS_.ResetScale();
                                }
                                else
                                {
                                    CreateGhostObject(selObjBuffer, 1);
                                    CreateFlyingMoney(new Vector3(vector.x, 0, vector.y), preisObjects[selectedObject]);
                                }
                            }
                        }
                        // These breaks leave the enclosing switch, which ends this frame's
                        // handling.
                        break;
                    }
                    else
                    {
                        // When the ray hits nothing, vector is still zero, so both instances are
                        // hidden at (0, 9999, 0).
                        myObject.transform.position = new Vector3(vector.x, 9999, vector.y);
                        if ((bool) myObject_Fail)
                        {
                            myObject_Fail.transform.position = new Vector3(vector.x, 9999, vector.y);
                        }
                        break;
                    }
                }
                break;
            }
        }
    }

    /// <summary>
    /// Spawns mS_.prefabs[4] at the placement point and passes the price to its flyingMoneyScript
    /// as the amount to show.
    /// </summary>
    public virtual void CreateFlyingMoney(Vector3 pos, int preis)
    {
        GameObject gameObject =
            (GameObject) Instantiate(mS_.prefabs[4], pos, Quaternion.identity);
        flyingMoneyScript flyingMoneyScript = (flyingMoneyScript) gameObject.GetComponent(typeof(flyingMoneyScript));
        flyingMoneyScript.amount = preis;
    }

    /// <summary>
    /// Only the child named "GFX" and its descendants change layer, so colliders on the root keep
    /// their layer. This version sets layer 23 and the one below sets layer 22.
    /// </summary>
    public virtual void SetLayer_ObjectGFXFalse(GameObject go)
    {
        GameObject gameObject = go.transform.FindChild("GFX").gameObject;
        if ((bool) gameObject)
        {
            SetLayerRecursively(gameObject, 23);
        }
    }

    public virtual void SetLayer_ObjectGFX(GameObject go)
    {
        GameObject gameObject = go.transform.FindChild("GFX").gameObject;
        if ((bool) gameObject)
        {
            SetLayerRecursively(gameObject, 22);
        }
    }

    /// <summary>
    /// Depth-first: the object takes the layer first, then each child Transform recurses, so the
    /// whole subtree ends on newLayer. The enumerator and Coerce helpers come from the Boo runtime
    /// and walk the transform's children.
    /// </summary>
    public virtual void SetLayerRecursively(GameObject obj, int newLayer)
    {
        obj.layer = newLayer;
        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(obj.transform);
        while (enumerator.MoveNext())
        {
            Transform transform = (Transform) RuntimeServices.Coerce(enumerator.Current, typeof(Transform));
            SetLayerRecursively(transform.gameObject, newLayer);
            UnityRuntimeServices.Update(enumerator, transform);
        }
    }
    /// <summary>
    /// Has an empty body; nothing shown calls it.
    /// </summary>
    public virtual void Main()
    {
    }
}
