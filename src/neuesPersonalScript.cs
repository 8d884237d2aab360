/*
 * Draws the staff screens with Unity's immediate-mode GUI: a staff main menu, a list of every
 * character or only those in one room, a detail page for one character with a dismiss button, and
 * a paged hiring screen that spawns a character from a prefab. The list screens store the clicked
 * character in selectedCharacter, and the detail screens read it back. Each screen writes its next
 * screen to mS_.menuState. Scroll offset, content size and page index are fields shared by all
 * screens, and each content size is measured while drawing, so the next frame uses it. Start must
 * run before any GUI_ method, because they all use mS_ and tS_.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class neuesPersonalScript : MonoBehaviour
{
  /// <summary>
  /// Taken from the same GameObject in Start. All drawing, textures, colors and menu state go
  /// through it.
  /// </summary>
  private mainScript mS_;
  private textScript tS_;
  /// <summary>
  /// Shared by every screen. The list screens scroll it vertically, and the detail and hiring
  /// screens ease its x toward the current page.
  /// </summary>
  private Vector2 scroll;
  /// <summary>
  /// Content size for the next BeginScrollView: a height on the list screens and a width on the
  /// paged screens. Each screen overwrites it after drawing, so it lags one frame and is carried
  /// over between screens.
  /// </summary>
  private int buffer_scroll1 = 0;
  /// <summary>
  /// Candidate characters offered for hire. Null entries are skipped.
  /// </summary>
  public GameObject[] prefabsPersonal = null;
  [HideInInspector]
  public int selectedRoom = -1;
  /// <summary>
  /// Set when a list row is clicked and read by both detail screens. A destroyed object tests false
  /// in Unity, so those screens then draw no character.
  /// </summary>
  private GameObject selectedCharacter = null;
  /// <summary>
  /// Zero-based page index on the paged screens. The hiring screen's arrows wrap it, and hiring
  /// resets it to 0.
  /// </summary>
  private int seite = 0;
  /// <summary>
  /// Candidate count from the last hiring frame, shown as the page total in the header.
  /// </summary>
  private int anzMitarbeiter = 0;

  public void Start()
  {
    mS_ = (mainScript)GetComponent(typeof(mainScript));
    tS_ = (textScript)GetComponent(typeof(textScript));
  }

  public void GUI_MainPersonal()
  {
    // A 400x340 panel centred on screen.
    GUI.BeginGroup(new Rect(((Screen.width) * (0.5F)) - (200), ((Screen.height) * (0.5F)) - (170), 400, 340));
    mS_.RenderSeite(new Rect(0, 0, 400, 340), tS_.text[72], 0, -2, -2, null, string.Empty);
    // While the panel is still scaling up, only the frame is drawn. The group opened above is
    // closed before returning, because IMGUI needs Begin/End calls to match.
    if (!(mS_.sideScale >= 0.9F))
    {
      GUI.EndGroup();
      return;
    }

    GUI.BeginGroup(new Rect(70, 80, 500, 500));
    if (mS_.ButtonQuad(new Rect(0, 40, 128, 128), tS_.text[138], tS_.hints[13], mS_.bmpTextures[17], null, 14, mS_.bmpTextures[49]))
    {
      mS_.menuState = 4;
      mS_.menuState = 30;
      mS_.ResetScale();
    }

    if (mS_.ButtonQuad(new Rect(132, 40, 128, 128), tS_.text[139], tS_.hints[13], mS_.bmpTextures[23], null, 14, mS_.bmpTextures[77]))
    {
      mS_.menuState = 4;
      // 39 is also the screen the detail page returns to after a dismissal.
      mS_.menuState = 39;
      mS_.ResetScale();
    }

    GUI.EndGroup();
    GUI.EndGroup();
  }

  public void GUI_PersonalUebersichtInRoom()
  {
    // Finds the room by its object name, "ROOM_" plus the number. If no such object exists,
    // nothing is drawn and no group is opened.
    GameObject gO = GameObject.Find(RuntimeServices.op_Addition("ROOM_", selectedRoom.ToString()));
    if (!gO) return;

    roomScript rS_ = (roomScript)gO.GetComponent(typeof(roomScript));

    GUI.BeginGroup(new Rect(((Screen.width) * (0.5F)) - (300), ((Screen.height) * (0.5F)) - (240), 600, 480));
    mS_.RenderSeite(new Rect(0, 0, 600, 480), mS_.tS_.text[232], 0, -2, -2, mS_.bmpTextures[20], string.Empty);
    if (!(mS_.sideScale >= 0.9F))
    {
      GUI.EndGroup();
      return;
    }

    mS_.SetBold();
    mS_.TextCenter(new Rect(0, 60, 600, 30), tS_.text[233], 16, true, Color.white, Color.black);
    GUI.BeginGroup(new Rect(70, 0, 500, 500));
    // Shows the skill icons relevant to the room type. Their text indices match the skill labels
    // in ShowCharacterSkills: 95 design, 96 programming, 97 graphics, 98 sound, 166 office. Types
    // not listed draw no icons.
    switch (rS_.typ)
    {
      case 0:
        mS_.RenderPic(new Rect(100, 90, 50, 50), mS_.bmpTextures[43]);
        mS_.ButtonBMP(new Rect(100, 90, 50, 50), tS_.text[95], null, null, null);
        mS_.RenderPic(new Rect(164, 90, 50, 50), mS_.bmpTextures[44]);
        mS_.ButtonBMP(new Rect(164, 90, 50, 50), tS_.text[97], null, null, null);
        mS_.RenderPic(new Rect(228, 90, 50, 50), mS_.bmpTextures[45]);
        mS_.ButtonBMP(new Rect(228, 90, 50, 50), tS_.text[98], null, null, null);
        mS_.RenderPic(new Rect(292, 90, 50, 50), mS_.bmpTextures[54]);
        mS_.ButtonBMP(new Rect(292, 90, 50, 50), tS_.text[96], null, null, null);
        break;

      case 2:
        mS_.RenderPic(new Rect(200, 90, 50, 50), mS_.bmpTextures[43]);
        mS_.ButtonBMP(new Rect(200, 90, 50, 50), tS_.text[95], null, null, null);
        break;

      case 4:
        mS_.RenderPic(new Rect(200, 90, 50, 50), mS_.bmpTextures[138]);
        mS_.ButtonBMP(new Rect(200, 90, 50, 50), tS_.text[166], null, null, null);
        break;

      case 5:
        mS_.RenderPic(new Rect(200, 90, 50, 50), mS_.bmpTextures[138]);
        mS_.ButtonBMP(new Rect(200, 90, 50, 50), tS_.text[166], null, null, null);
        break;

      case 12:
        mS_.RenderPic(new Rect(200, 90, 50, 50), mS_.bmpTextures[50]);
        break;

    }

    GUI.EndGroup();
    mS_.SetNormal();
    GUI.BeginGroup(new Rect(50, 100, 500, 500));
    GUI.skin = mS_.guiSkins[0];
    scroll = GUI.BeginScrollView(new Rect(0, 50, 500, 290), scroll, new Rect(0, 0, 470, buffer_scroll1));
    int movedY = 0;
    int movedX = 0;
    int y = 0;
    int x = 0;
    int sum = 0;
    GameObject[] gos = null;
    gos = GameObject.FindGameObjectsWithTag("Character");
    {
      int i = 0;

      for (; i < gos.Length; i++)
      {
        characterScript cS_ = (characterScript)(gos[i]).GetComponent(typeof(characterScript));
        // Only characters whose roomID equals selectedRoom get a row. The others are skipped
        // without moving y.
        if (selectedRoom == cS_.roomID)
        {
          if (mS_.ButtonBorder(new Rect(x, y, 470, 70), string.Empty, tS_.hints[13], mS_.bmpTextures[106], mS_.bmpTextures[107], 14, 15))
          {
            mS_.ResetScale();
            // Row click opens the in-room detail screen, GUI_Personal_InformationInRoom, which
            // uses RenderSeite id 76.
            mS_.menuState = 77;
            selectedCharacter = gos[i];
          }

          mS_.SetBold();
          mS_.Text(new Rect(x + 80, y + 7, 328, 30), cS_.characterName, 18, true, Color.white, Color.black);
          int level = cS_.GetLevel();
          mS_.TextUpper(new Rect(x + 80, y + 29, 328, 30), RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[101], " "), level.ToString()), 16, true, mS_.colors[0], Color.black);
          mS_.RenderPic(new Rect(x + 283, y + 27, 32, 32), mS_.bmpTextures[99]);
          mS_.TextUpper(new Rect(x + 320, y + 29, 328, 30), RuntimeServices.op_Addition(mS_.GetMoney((long)(cS_.gehalt)), "$"), 16, true, mS_.colors[2], Color.black);
          mS_.SetNormal();
          mS_.RenderPic(new Rect(x + 15, y + 8, 52, 52), (cS_.foto));
          // A character with ID 1 gets an extra marker icon. The detail screens never offer a
          // dismiss button for it.
          if (cS_.ID == 1)
          {
            mS_.RenderPic(new Rect(x + 390, y + 18, 32, 32), mS_.bmpTextures[124]);
          }

          // Rows are 70 px tall with a 5 px gap.
          y += 75;
        }

      }

      GUI.EndScrollView();
      GUI.EndGroup();
      // Content height for the next frame. Three matching characters give y = 225 and a height of
      // 360, which is taller than the 290 px view, so it scrolls.
      buffer_scroll1 = y + 135;
      GUI.EndGroup();
    }
  }

  /// <summary>
  /// The same row layout as the in-room list, but every tagged Character is listed and a click
  /// leads to the general detail screen.
  /// </summary>
  public void GUI_PersonalUebersicht()
  {
    GUI.BeginGroup(new Rect(((Screen.width) * (0.5F)) - (300), ((Screen.height) * (0.5F)) - (240), 600, 480));
    mS_.RenderSeite(new Rect(0, 0, 600, 480), mS_.tS_.text[139], 38, -2, -2, mS_.bmpTextures[20], string.Empty);
    if (!(mS_.sideScale >= 0.9F))
    {
      GUI.EndGroup();
      return;
    }

    GUI.BeginGroup(new Rect(50, 100, 500, 500));
    GUI.skin = mS_.guiSkins[0];
    scroll = GUI.BeginScrollView(new Rect(0, 0, 500, 340), scroll, new Rect(0, 0, 470, buffer_scroll1));
    int movedY = 0;
    int movedX = 0;
    int y = 0;
    int x = 0;
    int sum = 0;
    GameObject[] gos = null;
    gos = GameObject.FindGameObjectsWithTag("Character");
    {
      int i = 0;

      for (; i < gos.Length; i++)
      {
        characterScript cS_ = (characterScript)(gos[i]).GetComponent(typeof(characterScript));
        if (mS_.ButtonBorder(new Rect(x, y, 470, 70), string.Empty, tS_.hints[13], mS_.bmpTextures[106], mS_.bmpTextures[107], 14, 15))
        {
          mS_.ResetScale();
          // 40 is the general detail screen, GUI_Personal_Information (RenderSeite id 39).
          mS_.menuState = 40;
          selectedCharacter = gos[i];
        }

        mS_.SetBold();
        mS_.Text(new Rect(x + 80, y + 7, 328, 30), cS_.characterName, 18, true, Color.white, Color.black);
        int level = cS_.GetLevel();
        mS_.TextUpper(new Rect(x + 80, y + 29, 328, 30), RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[101], " "), level.ToString()), 16, true, mS_.colors[0], Color.black);
        mS_.RenderPic(new Rect(x + 283, y + 27, 32, 32), mS_.bmpTextures[99]);
        mS_.TextUpper(new Rect(x + 320, y + 29, 328, 30), RuntimeServices.op_Addition(mS_.GetMoney((long)(cS_.gehalt)), "$"), 16, true, mS_.colors[2], Color.black);
        mS_.SetNormal();
        mS_.RenderPic(new Rect(x + 15, y + 8, 52, 52), (cS_.foto));
        if (cS_.ID == 1)
        {
          mS_.RenderPic(new Rect(x + 390, y + 18, 32, 32), mS_.bmpTextures[124]);
        }

        y += 75;
      }

      GUI.EndScrollView();
      GUI.EndGroup();
      // Four characters give y = 300 and a content height of 635 against a 340 px view.
      buffer_scroll1 = y + 335;
      GUI.EndGroup();
    }
  }

  /// <summary>
  /// Draws the selected character's details inside a horizontal scroll view and offers dismissal.
  /// The "InRoom" variant differs only in the RenderSeite id.
  /// </summary>
  public void GUI_Personal_Information()
  {
    int movedY = 0;
    int movedX = 0;
    // Moves the scroll 10% of the remaining distance toward page seite each frame. From 0 toward
    // page 1 (520), the first frame reaches 52, then 98.8.
    scroll.x = Mathf.Lerp(scroll.x, seite * 520, 0.1F);
    GUI.BeginGroup(new Rect(((Screen.width) * (0.5F)) - (250), ((Screen.height) * (0.5F)) - (260), 500, 520));
    mS_.RenderSeite(new Rect(0, 0, 500, 520), tS_.text[109], 39, -2, -2, null, string.Empty);
    if (!(mS_.sideScale >= 0.9F))
    {
      GUI.EndGroup();
      return;
    }

    scroll = GUI.BeginScrollView(new Rect(25, 80, 460, 520), scroll, new Rect(0, 0, buffer_scroll1, 500));
    if (selectedCharacter)
    {
      characterScript cS_ = (characterScript)(selectedCharacter).GetComponent(typeof(characterScript));
      ShowCharacterSkills(cS_);
      // Characters with ID 1 cannot be dismissed. The button is evaluated only for other IDs,
      // because && short-circuits.
      if ((cS_.ID != 1) && mS_.Button(new Rect(145, 380, 160, 40), tS_.text[140], tS_.hints[13], mS_.bmpTextures[22], mS_.bmpTextures[15], 20))
      {
        mS_.ResetScale();
        mS_.menuState = 39;
        // Resets the assigned object's workerID to -1 before the character's object is destroyed,
        // so the object no longer points at it.
        if (cS_.oS_) cS_.oS_.workerID = -1;
        UnityEngine.Object.Destroy((cS_.myObject));
      }

    }

    GUI.EndScrollView();
    buffer_scroll1 = movedX * 520;
    GUI.EndGroup();
  }

  public void GUI_Personal_InformationInRoom()
  {
    int movedY = 0;
    int movedX = 0;
    scroll.x = Mathf.Lerp(scroll.x, seite * 520, 0.1F);
    GUI.BeginGroup(new Rect(((Screen.width) * (0.5F)) - (250), ((Screen.height) * (0.5F)) - (260), 500, 520));
    mS_.RenderSeite(new Rect(0, 0, 500, 520), tS_.text[109], 76, -2, -2, null, string.Empty);
    if (!(mS_.sideScale >= 0.9F))
    {
      GUI.EndGroup();
      return;
    }

    scroll = GUI.BeginScrollView(new Rect(25, 80, 460, 520), scroll, new Rect(0, 0, buffer_scroll1, 500));
    if (selectedCharacter)
    {
      characterScript cS_ = (characterScript)(selectedCharacter).GetComponent(typeof(characterScript));
      ShowCharacterSkills(cS_);
      if ((cS_.ID != 1) && mS_.Button(new Rect(145, 380, 160, 40), tS_.text[140], tS_.hints[13], mS_.bmpTextures[22], mS_.bmpTextures[15], 20))
      {
        mS_.ResetScale();
        mS_.menuState = 39;
        if (cS_.oS_) cS_.oS_.workerID = -1;
        UnityEngine.Object.Destroy((cS_.myObject));
      }

    }

    GUI.EndScrollView();
    buffer_scroll1 = movedX * 520;
    GUI.EndGroup();
  }

  /// <summary>
  /// Lays out each hireable prefab as its own 520 px page in one horizontal scroll view. The arrows
  /// change seite, and the Lerp scrolls toward it.
  /// </summary>
  public void GUI_NeuesPersonal()
  {
    int movedY = 0;
    int movedX = 0;
    scroll.x = Mathf.Lerp(scroll.x, seite * 520, 0.1F);
    GUI.BeginGroup(new Rect(((Screen.width) * (0.5F)) - (250), ((Screen.height) * (0.5F)) - (260), 500, 520));
    // The header shows "page / total". The total comes from the previous frame.
    mS_.RenderSeite(new Rect(0, 0, 500, 520), tS_.text[109], 38, -2, -2, null, RuntimeServices.op_Addition(RuntimeServices.op_Addition((seite + 1).ToString(), " / "), anzMitarbeiter.ToString()));
    if (!(mS_.sideScale >= 0.9F))
    {
      GUI.EndGroup();
      return;
    }

    scroll = GUI.BeginScrollView(new Rect(25, 80, 460, 520), scroll, new Rect(0, 0, buffer_scroll1, 500));
    movedY = 0;
    movedX = 0;
    GameObject target = null;
    int k = 0;
    while (k < prefabsPersonal.Length)
    {
      if (prefabsPersonal[k])
      {
        characterScript orgCS = (characterScript)(prefabsPersonal[k]).GetComponent(typeof(characterScript));
        // A prefab is offered only if no instance of it has been hired yet and its quality does
        // not exceed mS_.roomQualitaet.
        if (!IsCharacterSchonEingestellt(orgCS) && (orgCS.quality <= mS_.roomQualitaet))
        {
          // Page n starts at n*520. That is a 500 px page plus a 20 px gap, which matches the Lerp
          // target seite*520.
          GUI.BeginGroup(new Rect(0 + (movedX * 520), 0, 500, 520));
          bool noError = ShowCharacterSkills(orgCS);
          // The hire button appears only when the character's required object exists.
          if (noError == true)
          {
            if (mS_.Button(new Rect(165, 380, 120, 40), tS_.text[112], tS_.hints[13], mS_.bmpTextures[22], mS_.bmpTextures[15], 20))
            {
              mS_.ResetScale();
              // The new character is spawned far off at 9999 on every axis and marked grabbed. The
              // mouse is turned off and menu state 23 takes over placing it.
              target = (((GameObject)UnityEngine.Object.Instantiate(prefabsPersonal[k], new Vector3(9999, 9999, 9999), Quaternion.identity)));
              characterScript targetCS = (characterScript)(target).GetComponent(typeof(characterScript));
              mS_.mouseOff = true;
              mS_.menuState = 23;
              targetCS.grabbed = true;
              seite = 0;
            }

          }

          GUI.EndGroup();
          movedX++;
        }

      }

      k++;
    }

    GUI.EndScrollView();
    // Total content width, so the scroll view can reach the last page.
    buffer_scroll1 = movedX * 520;
    anzMitarbeiter = movedX;
    if (mS_.Button(new Rect(25, 460, 80, 40), tS_.text[20], tS_.hints[15], mS_.bmpTextures[28], mS_.bmpTextures[29], 20))
    {
      // Wraps backward: with 3 pages, page 0 goes to 2. With no candidates, seite becomes -1, and
      // Next brings it back to 0.
      if (--seite < 0)
      {
        seite = movedX - 1;
      }

    }

    if (mS_.Button(new Rect(395, 460, 80, 40), tS_.text[21], tS_.hints[14], mS_.bmpTextures[28], mS_.bmpTextures[29], 20))
    {
      // Wraps forward: with 3 pages, page 2 goes to 3 and then back to 0.
      if (++seite >= movedX)
      {
        seite = 0;
      }

    }

    GUI.EndGroup();
  }

  /// <summary>
  /// Returns true when the required object type exists among objects tagged "Object". A value of -1
  /// means nothing is required and returns true without searching.
  /// </summary>
  public bool IsObjectExist(int typ)
  {
    if (typ == -1)
    {
      return true;
    }

    GameObject[] gos = null;
    gos = GameObject.FindGameObjectsWithTag("Object");
    {
      int i = 0;

      for (; i < gos.Length; i++)
      {
        objectScript oS_ = (objectScript)(gos[i]).GetComponent(typeof(objectScript));
        // Stored object types are one higher than the requirement index. A requirement of 3
        // matches an object whose typ is 4.
        if (oS_.typ == (typ + 1))
        {
          return true;
        }

      }

      return false;
    }
  }

  /// <summary>
  /// Draws the character's name, portrait, required object, specialties, salary, level and seven
  /// skill bars at fixed positions. It returns whether the required object exists, which the hiring
  /// screen uses to decide whether to show the hire button.
  /// </summary>
  public bool ShowCharacterSkills(characterScript cS_)
  {
    bool ok = IsObjectExist(cS_.verlangt);
    mS_.SetBold();
    mS_.TextUpper(new Rect(5, 0, 500, 50), cS_.characterName, 28, true, Color.white, Color.black);
    mS_.SetNormal();
    mS_.RenderPic(new Rect(330, 0, 127, 157), mS_.bmpTextures[64]);
    mS_.RenderPic(new Rect(338, 25, 100, 100), (cS_.foto));
    mS_.Box(new Rect(240, 49, 80, 80), mS_.bmpTextures[79]);
    // A missing required object tints the icon red only while mS_.timerSec is above 0.5. Otherwise
    // the tint is white.
    if (!ok && !(mS_.timerSec <= 0.5F))
    {
      mS_.SetColor(Color.red);
    }

    else
    {
      mS_.SetColor(Color.white);
    }

    if (cS_.verlangt != -1)
    {
      mS_.RenderPic(new Rect(245, 58, 64, 64), (mS_.boS_.objectPics[cS_.verlangt]));
      // The button over the icon is drawn with a fully transparent color, so it does not hide the
      // picture. White is restored right after.
      mS_.SetColor(new Color(0, 0, 0, 0));
      mS_.ButtonBMP(new Rect(245, 58, 64, 64), tS_.objects[cS_.verlangt], null, null, null);
      mS_.SetColor(Color.white);
    }

    mS_.Box(new Rect(5, 49, 220, 80), mS_.bmpTextures[79]);
    mS_.SetBold();
    // spezialgenre and spezialfeature index the icon arrays and the text arrays in the same way.
    mS_.RenderPic(new Rect(10, 53, 32, 32), mS_.bmpGenres[cS_.spezialgenre]);
    mS_.Text(new Rect(50, 45, 150, 50), tS_.genres[cS_.spezialgenre], 14, false, Color.white, Color.black);
    mS_.RenderPic(new Rect(10, 93, 36, 36), mS_.bmpFeatures[cS_.spezialfeature]);
    mS_.Text(new Rect(50, 85, 150, 50), tS_.features[cS_.spezialfeature], 14, false, Color.white, Color.black);
    mS_.RenderPic(new Rect(5, 340, 32, 32), mS_.bmpTextures[99]);
    mS_.TextUpper(new Rect(45, 340, 200, 35), RuntimeServices.op_Addition(mS_.GetMoney((long)(cS_.gehalt)), "$"), 18, true, Color.white, Color.black);
    int level = cS_.GetLevel();
    mS_.TextUpper(new Rect(5, 130, 200, 35), RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[101], " "), level.ToString()), 28, true, mS_.colors[0], Color.black);
    mS_.SetNormal();
    // Skill rows sit 25 px apart. Each label is at y and its bar at y+8, starting 140 px in.
    GUI.BeginGroup(new Rect(5, 160, 500, 500));
    mS_.SetBold();
    mS_.RenderBalkenFloat(new Rect(140, 8, 300, 16), (cS_.gamedesign));
    mS_.Text(new Rect(0, 0, 200, 30), tS_.text[95], 14, false, Color.black, Color.white);
    mS_.RenderBalkenFloat(new Rect(140, 33, 300, 16), (cS_.programmierung));
    mS_.Text(new Rect(0, 25, 200, 30), tS_.text[96], 14, false, Color.black, Color.white);
    mS_.RenderBalkenFloat(new Rect(140, 58, 300, 16), (cS_.grafik));
    mS_.Text(new Rect(0, 50, 200, 30), tS_.text[97], 14, false, Color.black, Color.white);
    mS_.RenderBalkenFloat(new Rect(140, 83, 300, 16), (cS_.sound));
    mS_.Text(new Rect(0, 75, 200, 30), tS_.text[98], 14, false, Color.black, Color.white);
    mS_.RenderBalkenFloat(new Rect(140, 108, 300, 16), (cS_.office));
    mS_.Text(new Rect(0, 100, 200, 30), tS_.text[166], 14, false, Color.black, Color.white);
    mS_.RenderBalkenFloat(new Rect(140, 133, 300, 16), (cS_.speed));
    mS_.Text(new Rect(0, 125, 200, 30), tS_.text[99], 14, false, Color.black, Color.white);
    mS_.RenderBalkenFloat(new Rect(140, 158, 300, 16), (cS_.ausdauer));
    mS_.Text(new Rect(0, 150, 200, 30), tS_.text[100], 14, false, Color.black, Color.white);
    mS_.SetNormal();
    GUI.EndGroup();
    return ok;
  }

  /// <summary>
  /// Counts a character as hired when a scene object named "CHAR_" plus its ID exists. Every
  /// instance of that ID shares the one name.
  /// </summary>
  public bool IsCharacterSchonEingestellt(characterScript orgCS)
  {
    GameObject target = null;
    target = GameObject.Find(RuntimeServices.op_Addition("CHAR_", (orgCS.ID.ToString())));
    return (target == null) ? false : true;
  }
}
