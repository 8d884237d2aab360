using UnityEngine;
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class neuesPersonalScript : MonoBehaviour
{
  private mainScript mS_;
  private textScript tS_;
  private Vector2 scroll;
  private int buffer_scroll1 = 0;
  public GameObject[] prefabsPersonal = null;
  [HideInInspector]
  public int selectedRoom = -1;
  private GameObject selectedCharacter = null;
  private int seite = 0;
  private int anzMitarbeiter = 0;

  public void Start()
  {
    mS_ = (mainScript)GetComponent(typeof(mainScript));
    tS_ = (textScript)GetComponent(typeof(textScript));
  }

  public void GUI_MainPersonal()
  {
    GUI.BeginGroup(new Rect(((Screen.width) * (0.5F)) - (200), ((Screen.height) * (0.5F)) - (170), (int)(400D), (int)(340D)));
    mS_.RenderSeite(new Rect(((int)(0D)), ((int)(0D)), (int)(400D), (int)(340D)), tS_.text[72], 0, (int)(-2D), (int)(-2D), null, string.Empty);
    if (!(mS_.sideScale >= 0.9F))
    {
      GUI.EndGroup();
      return;
    }

    GUI.BeginGroup(new Rect(((int)(70D)), ((int)(80D)), (int)(500D), (int)(500D)));
    if (mS_.ButtonQuad(new Rect(((int)(0D)), ((int)(40D)), (int)(128D), (int)(128D)), tS_.text[138], tS_.hints[13], mS_.bmpTextures[17], null, 14, mS_.bmpTextures[49]))
    {
      mS_.menuState = 4;
      mS_.menuState = 30;
      mS_.ResetScale();
    }

    if (mS_.ButtonQuad(new Rect(((int)(132D)), ((int)(40D)), (int)(128D), (int)(128D)), tS_.text[139], tS_.hints[13], mS_.bmpTextures[23], null, 14, mS_.bmpTextures[77]))
    {
      mS_.menuState = 4;
      mS_.menuState = 39;
      mS_.ResetScale();
    }

    GUI.EndGroup();
    GUI.EndGroup();
  }

  public void GUI_PersonalUebersichtInRoom()
  {
    GameObject gO = GameObject.Find(RuntimeServices.op_Addition("ROOM_", selectedRoom.ToString()));
    if (!gO) return;

    roomScript rS_ = (roomScript)gO.GetComponent(typeof(roomScript));

    GUI.BeginGroup(new Rect(((Screen.width) * (0.5F)) - (300), ((Screen.height) * (0.5F)) - (240), (int)(600D), (int)(480D)));
    mS_.RenderSeite(new Rect(((int)(0D)), ((int)(0D)), (int)(600D), (int)(480D)), mS_.tS_.text[232], 0, (int)(-2D), (int)(-2D), mS_.bmpTextures[20], string.Empty);
    if (!(mS_.sideScale >= 0.9F))
    {
      GUI.EndGroup();
      return;
    }

    mS_.SetBold();
    mS_.TextCenter(new Rect(((int)(0D)), ((int)(60D)), (int)(600D), (int)(30D)), tS_.text[233], 16, true, Color.white, Color.black);
    GUI.BeginGroup(new Rect(((int)(70D)), ((int)(0D)), (int)(500D), (int)(500D)));
    switch (rS_.typ)
    {
      case 0:
        mS_.RenderPic(new Rect(((int)(100D)), ((int)(90D)), (int)(50D), (int)(50D)), mS_.bmpTextures[43]);
        mS_.ButtonBMP(new Rect(((int)(100D)), ((int)(90D)), (int)(50D), (int)(50D)), tS_.text[95], null, null, null);
        mS_.RenderPic(new Rect(((int)(164D)), ((int)(90D)), (int)(50D), (int)(50D)), mS_.bmpTextures[44]);
        mS_.ButtonBMP(new Rect(((int)(164D)), ((int)(90D)), (int)(50D), (int)(50D)), tS_.text[97], null, null, null);
        mS_.RenderPic(new Rect(((int)(228D)), ((int)(90D)), (int)(50D), (int)(50D)), mS_.bmpTextures[45]);
        mS_.ButtonBMP(new Rect(((int)(228D)), ((int)(90D)), (int)(50D), (int)(50D)), tS_.text[98], null, null, null);
        mS_.RenderPic(new Rect(((int)(292D)), ((int)(90D)), (int)(50D), (int)(50D)), mS_.bmpTextures[54]);
        mS_.ButtonBMP(new Rect(((int)(292D)), ((int)(90D)), (int)(50D), (int)(50D)), tS_.text[96], null, null, null);
        break;

      case 2:
        mS_.RenderPic(new Rect(((int)(200D)), ((int)(90D)), (int)(50D), (int)(50D)), mS_.bmpTextures[43]);
        mS_.ButtonBMP(new Rect(((int)(200D)), ((int)(90D)), (int)(50D), (int)(50D)), tS_.text[95], null, null, null);
        break;

      case 4:
        mS_.RenderPic(new Rect(((int)(200D)), ((int)(90D)), (int)(50D), (int)(50D)), mS_.bmpTextures[138]);
        mS_.ButtonBMP(new Rect(((int)(200D)), ((int)(90D)), (int)(50D), (int)(50D)), tS_.text[166], null, null, null);
        break;

      case 5:
        mS_.RenderPic(new Rect(((int)(200D)), ((int)(90D)), (int)(50D), (int)(50D)), mS_.bmpTextures[138]);
        mS_.ButtonBMP(new Rect(((int)(200D)), ((int)(90D)), (int)(50D), (int)(50D)), tS_.text[166], null, null, null);
        break;

      case 12:
        mS_.RenderPic(new Rect(((int)(200D)), ((int)(90D)), (int)(50D), (int)(50D)), mS_.bmpTextures[50]);
        break;

    }

    GUI.EndGroup();
    mS_.SetNormal();
    GUI.BeginGroup(new Rect(((int)(50D)), ((int)(100D)), (int)(500D), (int)(500D)));
    GUI.skin = mS_.guiSkins[0];
    scroll = GUI.BeginScrollView(new Rect(((int)(0D)), ((int)(50D)), (int)(500D), (int)(290D)), scroll, new Rect(((int)(0D)), ((int)(0D)), (int)(470D), (int)(buffer_scroll1)));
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
        if (selectedRoom == cS_.roomID)
        {
          if (mS_.ButtonBorder(new Rect(((int)(x)), ((int)(y)), (int)(470D), (int)(70D)), string.Empty, tS_.hints[13], mS_.bmpTextures[106], mS_.bmpTextures[107], 14, 15))
          {
            mS_.ResetScale();
            mS_.menuState = 77;
            selectedCharacter = gos[i];
          }

          mS_.SetBold();
          mS_.Text(new Rect(((int)(x + 80)), ((int)(y + 7)), (int)(328D), (int)(30D)), cS_.characterName, 18, true, Color.white, Color.black);
          int level = cS_.GetLevel();
          mS_.TextUpper(new Rect(((int)(x + 80)), ((int)(y + 29)), (int)(328D), (int)(30D)), RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[101], " "), level.ToString()), 16, true, mS_.colors[0], Color.black);
          mS_.RenderPic(new Rect(((int)(x + 283)), ((int)(y + 27)), (int)(32D), (int)(32D)), mS_.bmpTextures[99]);
          mS_.TextUpper(new Rect(((int)(x + 320)), ((int)(y + 29)), (int)(328D), (int)(30D)), RuntimeServices.op_Addition(mS_.GetMoney((long)(cS_.gehalt)), "$"), 16, true, mS_.colors[2], Color.black);
          mS_.SetNormal();
          mS_.RenderPic(new Rect(((int)(x + 15)), ((int)(y + 8)), (int)(52D), (int)(52D)), (cS_.foto));
          if (cS_.ID == 1)
          {
            mS_.RenderPic(new Rect(((int)(x + 390)), ((int)(y + 18)), (int)(32D), (int)(32D)), mS_.bmpTextures[124]);
          }

          y += 75;
        }

      }

      GUI.EndScrollView();
      GUI.EndGroup();
      buffer_scroll1 = y + 135;
      GUI.EndGroup();
    }
  }

  public void GUI_PersonalUebersicht()
  {
    GUI.BeginGroup(new Rect(((Screen.width) * (0.5F)) - (300), ((Screen.height) * (0.5F)) - (240), (int)(600D), (int)(480D)));
    mS_.RenderSeite(new Rect(((int)(0D)), ((int)(0D)), (int)(600D), (int)(480D)), mS_.tS_.text[139], 38, (int)(-2D), (int)(-2D), mS_.bmpTextures[20], string.Empty);
    if (!(mS_.sideScale >= 0.9F))
    {
      GUI.EndGroup();
      return;
    }

    GUI.BeginGroup(new Rect(((int)(50D)), ((int)(100D)), (int)(500D), (int)(500D)));
    GUI.skin = mS_.guiSkins[0];
    scroll = GUI.BeginScrollView(new Rect(((int)(0D)), ((int)(0D)), (int)(500D), (int)(340D)), scroll, new Rect(((int)(0D)), ((int)(0D)), (int)(470D), (int)(buffer_scroll1)));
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
        if (mS_.ButtonBorder(new Rect(((int)(x)), ((int)(y)), (int)(470D), (int)(70D)), string.Empty, tS_.hints[13], mS_.bmpTextures[106], mS_.bmpTextures[107], 14, 15))
        {
          mS_.ResetScale();
          mS_.menuState = 40;
          selectedCharacter = gos[i];
        }

        mS_.SetBold();
        mS_.Text(new Rect(((int)(x + 80)), ((int)(y + 7)), (int)(328D), (int)(30D)), cS_.characterName, 18, true, Color.white, Color.black);
        int level = cS_.GetLevel();
        mS_.TextUpper(new Rect(((int)(x + 80)), ((int)(y + 29)), (int)(328D), (int)(30D)), RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[101], " "), level.ToString()), 16, true, mS_.colors[0], Color.black);
        mS_.RenderPic(new Rect(((int)(x + 283)), ((int)(y + 27)), (int)(32D), (int)(32D)), mS_.bmpTextures[99]);
        mS_.TextUpper(new Rect(((int)(x + 320)), ((int)(y + 29)), (int)(328D), (int)(30D)), RuntimeServices.op_Addition(mS_.GetMoney((long)(cS_.gehalt)), "$"), 16, true, mS_.colors[2], Color.black);
        mS_.SetNormal();
        mS_.RenderPic(new Rect(((int)(x + 15)), ((int)(y + 8)), (int)(52D), (int)(52D)), (cS_.foto));
        if (cS_.ID == 1)
        {
          mS_.RenderPic(new Rect(((int)(x + 390)), ((int)(y + 18)), (int)(32D), (int)(32D)), mS_.bmpTextures[124]);
        }

        y += 75;
      }

      GUI.EndScrollView();
      GUI.EndGroup();
      buffer_scroll1 = y + 335;
      GUI.EndGroup();
    }
  }

  public void GUI_Personal_Information()
  {
    int movedY = 0;
    int movedX = 0;
    scroll.x = Mathf.Lerp(scroll.x, seite * 520, 0.1F);
    GUI.BeginGroup(new Rect(((Screen.width) * (0.5F)) - (250), ((Screen.height) * (0.5F)) - (260), (int)(500D), (int)(520D)));
    mS_.RenderSeite(new Rect(((int)(0D)), ((int)(0D)), (int)(500D), (int)(520D)), tS_.text[109], 39, (int)(-2D), (int)(-2D), null, string.Empty);
    if (!(mS_.sideScale >= 0.9F))
    {
      GUI.EndGroup();
      return;
    }

    scroll = GUI.BeginScrollView(new Rect(((int)(25D)), ((int)(80D)), (int)(460D), (int)(520D)), scroll, new Rect(((int)(0D)), ((int)(0D)), (int)(buffer_scroll1), (int)(500D)));
    if (selectedCharacter)
    {
      characterScript cS_ = (characterScript)(selectedCharacter).GetComponent(typeof(characterScript));
      ShowCharacterSkills(cS_);
      if ((cS_.ID != 1) && mS_.Button(new Rect(((int)(145D)), ((int)(380D)), (int)(160D), (int)(40D)), tS_.text[140], tS_.hints[13], mS_.bmpTextures[22], mS_.bmpTextures[15], 20))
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

  public void GUI_Personal_InformationInRoom()
  {
    int movedY = 0;
    int movedX = 0;
    scroll.x = Mathf.Lerp(scroll.x, seite * 520, 0.1F);
    GUI.BeginGroup(new Rect(((Screen.width) * (0.5F)) - (250), ((Screen.height) * (0.5F)) - (260), (int)(500D), (int)(520D)));
    mS_.RenderSeite(new Rect(((int)(0D)), ((int)(0D)), (int)(500D), (int)(520D)), tS_.text[109], 76, (int)(-2D), (int)(-2D), null, string.Empty);
    if (!(mS_.sideScale >= 0.9F))
    {
      GUI.EndGroup();
      return;
    }

    scroll = GUI.BeginScrollView(new Rect(((int)(25D)), ((int)(80D)), (int)(460D), (int)(520D)), scroll, new Rect(((int)(0D)), ((int)(0D)), (int)(buffer_scroll1), (int)(500D)));
    if (selectedCharacter)
    {
      characterScript cS_ = (characterScript)(selectedCharacter).GetComponent(typeof(characterScript));
      ShowCharacterSkills(cS_);
      if ((cS_.ID != 1) && mS_.Button(new Rect(((int)(145D)), ((int)(380D)), (int)(160D), (int)(40D)), tS_.text[140], tS_.hints[13], mS_.bmpTextures[22], mS_.bmpTextures[15], 20))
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

  public void GUI_NeuesPersonal()
  {
    int movedY = 0;
    int movedX = 0;
    scroll.x = Mathf.Lerp(scroll.x, seite * 520, 0.1F);
    GUI.BeginGroup(new Rect(((Screen.width) * (0.5F)) - (250), ((Screen.height) * (0.5F)) - (260), (int)(500D), (int)(520D)));
    mS_.RenderSeite(new Rect(((int)(0D)), ((int)(0D)), (int)(500D), (int)(520D)), tS_.text[109], 38, (int)(-2D), (int)(-2D), null, RuntimeServices.op_Addition(RuntimeServices.op_Addition((seite + 1).ToString(), " / "), anzMitarbeiter.ToString()));
    if (!(mS_.sideScale >= 0.9F))
    {
      GUI.EndGroup();
      return;
    }

    scroll = GUI.BeginScrollView(new Rect(((int)(25D)), ((int)(80D)), (int)(460D), (int)(520D)), scroll, new Rect(((int)(0D)), ((int)(0D)), (int)(buffer_scroll1), (int)(500D)));
    movedY = 0;
    movedX = 0;
    GameObject target = null;
    int k = 0;
    while (k < prefabsPersonal.Length)
    {
      if (prefabsPersonal[k])
      {
        characterScript orgCS = (characterScript)(prefabsPersonal[k]).GetComponent(typeof(characterScript));
        if (!IsCharacterSchonEingestellt(orgCS) && (orgCS.quality <= mS_.roomQualitaet))
        {
          GUI.BeginGroup(new Rect(((int)(0 + (movedX * 520))), ((int)(0D)), (int)(500D), (int)(520D)));
          bool noError = ShowCharacterSkills(orgCS);
          if (noError == true)
          {
            if (mS_.Button(new Rect(((int)(165D)), ((int)(380D)), (int)(120D), (int)(40D)), tS_.text[112], tS_.hints[13], mS_.bmpTextures[22], mS_.bmpTextures[15], 20))
            {
              mS_.ResetScale();
              target = (((GameObject)UnityEngine.Object.Instantiate(prefabsPersonal[k], new Vector3(((int)(9999D)), ((int)(9999D)), ((int)(9999D))), Quaternion.identity)));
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
    buffer_scroll1 = movedX * 520;
    anzMitarbeiter = movedX;
    if (mS_.Button(new Rect(((int)(25D)), ((int)(460D)), (int)(80D), (int)(40D)), tS_.text[20], tS_.hints[15], mS_.bmpTextures[28], mS_.bmpTextures[29], 20))
    {
      if (--seite < 0)
      {
        seite = movedX - 1;
      }

    }

    if (mS_.Button(new Rect(((int)(395D)), ((int)(460D)), (int)(80D), (int)(40D)), tS_.text[21], tS_.hints[14], mS_.bmpTextures[28], mS_.bmpTextures[29], 20))
    {
      if (++seite >= movedX)
      {
        seite = 0;
      }

    }

    GUI.EndGroup();
  }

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
        if (oS_.typ == (typ + 1))
        {
          return true;
        }

      }

      return false;
    }
  }

  public bool ShowCharacterSkills(characterScript cS_)
  {
    bool ok = IsObjectExist(cS_.verlangt);
    mS_.SetBold();
    mS_.TextUpper(new Rect(((int)(5D)), ((int)(0D)), (int)(500D), (int)(50D)), cS_.characterName, 28, true, Color.white, Color.black);
    mS_.SetNormal();
    mS_.RenderPic(new Rect(((int)(330D)), ((int)(0D)), (int)(127D), (int)(157D)), mS_.bmpTextures[64]);
    mS_.RenderPic(new Rect(((int)(338D)), ((int)(25D)), (int)(100D), (int)(100D)), (cS_.foto));
    mS_.Box(new Rect(((int)(240D)), ((int)(49D)), (int)(80D), (int)(80D)), mS_.bmpTextures[79]);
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
      mS_.RenderPic(new Rect(((int)(245D)), ((int)(58D)), (int)(64D), (int)(64D)), (mS_.boS_.objectPics[cS_.verlangt]));
      mS_.SetColor(new Color(0, 0, 0, 0));
      mS_.ButtonBMP(new Rect(((int)(245D)), ((int)(58D)), (int)(64D), (int)(64D)), tS_.objects[cS_.verlangt], null, null, null);
      mS_.SetColor(Color.white);
    }

    mS_.Box(new Rect(((int)(5D)), ((int)(49D)), (int)(220D), (int)(80D)), mS_.bmpTextures[79]);
    mS_.SetBold();
    mS_.RenderPic(new Rect(((int)(10D)), ((int)(53D)), (int)(32D), (int)(32D)), mS_.bmpGenres[cS_.spezialgenre]);
    mS_.Text(new Rect(((int)(50D)), ((int)(45D)), (int)(150D), (int)(50D)), tS_.genres[cS_.spezialgenre], 14, false, Color.white, Color.black);
    mS_.RenderPic(new Rect(((int)(10D)), ((int)(93D)), (int)(36D), (int)(36D)), mS_.bmpFeatures[cS_.spezialfeature]);
    mS_.Text(new Rect(((int)(50D)), ((int)(85D)), (int)(150D), (int)(50D)), tS_.features[cS_.spezialfeature], 14, false, Color.white, Color.black);
    mS_.RenderPic(new Rect(((int)(5D)), ((int)(340D)), (int)(32D), (int)(32D)), mS_.bmpTextures[99]);
    mS_.TextUpper(new Rect(((int)(45D)), ((int)(340D)), (int)(200D), (int)(35D)), RuntimeServices.op_Addition(mS_.GetMoney((long)(cS_.gehalt)), "$"), 18, true, Color.white, Color.black);
    int level = cS_.GetLevel();
    mS_.TextUpper(new Rect(((int)(5D)), ((int)(130D)), (int)(200D), (int)(35D)), RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[101], " "), level.ToString()), 28, true, mS_.colors[0], Color.black);
    mS_.SetNormal();
    GUI.BeginGroup(new Rect(((int)(5D)), ((int)(160D)), (int)(500D), (int)(500D)));
    mS_.SetBold();
    mS_.RenderBalkenFloat(new Rect(((int)(140D)), ((int)(8D)), (int)(300D), (int)(16D)), (cS_.gamedesign));
    mS_.Text(new Rect(((int)(0D)), ((int)(0D)), (int)(200D), (int)(30D)), tS_.text[95], 14, false, Color.black, Color.white);
    mS_.RenderBalkenFloat(new Rect(((int)(140D)), ((int)(33D)), (int)(300D), (int)(16D)), (cS_.programmierung));
    mS_.Text(new Rect(((int)(0D)), ((int)(25D)), (int)(200D), (int)(30D)), tS_.text[96], 14, false, Color.black, Color.white);
    mS_.RenderBalkenFloat(new Rect(((int)(140D)), ((int)(58D)), (int)(300D), (int)(16D)), (cS_.grafik));
    mS_.Text(new Rect(((int)(0D)), ((int)(50D)), (int)(200D), (int)(30D)), tS_.text[97], 14, false, Color.black, Color.white);
    mS_.RenderBalkenFloat(new Rect(((int)(140D)), ((int)(83D)), (int)(300D), (int)(16D)), (cS_.sound));
    mS_.Text(new Rect(((int)(0D)), ((int)(75D)), (int)(200D), (int)(30D)), tS_.text[98], 14, false, Color.black, Color.white);
    mS_.RenderBalkenFloat(new Rect(((int)(140D)), ((int)(108D)), (int)(300D), (int)(16D)), (cS_.office));
    mS_.Text(new Rect(((int)(0D)), ((int)(100D)), (int)(200D), (int)(30D)), tS_.text[166], 14, false, Color.black, Color.white);
    mS_.RenderBalkenFloat(new Rect(((int)(140D)), ((int)(133D)), (int)(300D), (int)(16D)), (cS_.speed));
    mS_.Text(new Rect(((int)(0D)), ((int)(125D)), (int)(200D), (int)(30D)), tS_.text[99], 14, false, Color.black, Color.white);
    mS_.RenderBalkenFloat(new Rect(((int)(140D)), ((int)(158D)), (int)(300D), (int)(16D)), (cS_.ausdauer));
    mS_.Text(new Rect(((int)(0D)), ((int)(150D)), (int)(200D), (int)(30D)), tS_.text[100], 14, false, Color.black, Color.white);
    mS_.SetNormal();
    GUI.EndGroup();
    return ok;
  }

  public bool IsCharacterSchonEingestellt(characterScript orgCS)
  {
    GameObject target = null;
    target = GameObject.Find(RuntimeServices.op_Addition("CHAR_", (orgCS.ID.ToString())));
    return (target == null) ? false : true;
  }
}
