/*
 * A MonoBehaviour that tracks one engine through development and shows a dialog when it is
 * finished. InitNewEngine names the engine, gives it a random ID, turns on features 20 and 30,
 * stores the ID on the room object "ROOM_<roomID>" and prices the enabled features.
 * StartDevelopment sets the work target, and repeated Entwicklung calls add points until the
 * engine is finished and released from its room. Update then sees a finished self-produced engine
 * and sets the menu states, so that UpdateGUI draws the completion dialog.
 */
using UnityEngine;
using System;

[Serializable()]
public class engineScript : MonoBehaviour
{
    public int ID; //wird als Referenz aufm Raum gespeichert, dadurch kann danach gesucht werden.
    public string engineName = "";
    public bool imBesitz;
    public bool eigenproduktion;
    public bool[] features = new bool[41];
    public int roomID=-1;
    public int genre=-1;
    public int devKosten;
    public bool fertig;
    public int arbeitspunkteMax;
    public int arbeitspunkte;

    public bool showGUI;
    public int preis;
    public float lizenzabgaben;
    public bool engineVerkaufen;

    mainScript mS_;
    textScript tS_;

    int menuState=0;

    public virtual void Start()
    {
        mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
        tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
        this.name = "ENGINE_" + ID;
    }

    public virtual void InitNewEngine(int roomID_)
    {
        // Calling Start here fills mS_ and tS_ and sets the name, because InitNewEngine can run
        // before Unity calls Start.
        Start();
        mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
        this.engineName = mS_.tS_.text[115] + mS_.engineNummer;

        // Random.Range with ints excludes the upper bound, so the ID lies between 100 and
        // 99999998; other code finds the object by the name "ENGINE_" plus this ID.
        ID = UnityEngine.Random.Range(100, 99999999);
        this.name = "ENGINE_" + ID;

        fertig = false;
        this.roomID = roomID_;
       
        arbeitspunkte = 0;

        //Features Start/update
        this.features[20] = true;
        this.features[30] = true;

        //Raum die ID der Engine übergeben.
        GameObject roomObj;
        roomObj = GameObject.Find("ROOM_" + roomID);
        // If no room object has that name, the engine is still set up, but no room holds its ID.
        if (roomObj)
        {
            roomScript rS_;
            rS_ = (roomScript)roomObj.GetComponent(typeof(roomScript));

            rS_.engineID = this.ID;
        }

        CalculateDevCosts();
    }

    public virtual void Update()
    {
        // Any open main menu pauses the finish check.
        if (mS_.menuState > 0)
            return;

        //GUI
        if (menuState == 0)
        {
            if (showGUI == false)
            {
                if (this.eigenproduktion == true)
                {
                    if (fertig == true)
                    {
                        // showGUI and menuState 1 stop this block from firing again, and menuState
                        // 1 makes UpdateGUI draw GUI_EngineFertig.
                        showGUI = true;
                        menuState = 1;
                        mS_.menuState = 33;
                        mS_.ResetScale();
                        mS_.PlaySound("SoundFanfare");
                    }
                }
            }
        }
    }

    public virtual void UpdateGUI()
    {
        switch (menuState)
        {
            case 0: //Engine mit GUI

                break;


            case 1: //Engine is Done, GUI

                GUI_EngineFertig();

                break;
        }
    }

    public virtual void GUI_EngineFertig()
    {

        GUI.BeginGroup(new Rect(Screen.width * 0.5f - 300, Screen.height * 0.5f - 270, 600, 540));
        mS_.RenderSeite(new Rect(0, 0, 600, 540), tS_.text[119], -1,-2,-2, mS_.bmpTextures[21], "");

        // The content is only drawn once the page has scaled to 0.9. The early EndGroup keeps
        // BeginGroup and EndGroup paired.
        if (mS_.sideScale < 0.9f)
        {
            GUI.EndGroup();
            return;
        }

        if (mS_.Button(new Rect(175, 470, 250, 40), tS_.text[39], tS_.hints[13], mS_.bmpTextures[28], mS_.bmpTextures[29], 20))
        {
            // Setting the main menu state back to 0 closes the dialog and lets Update calls run
            // again.
            mS_.menuState = 0;
            mS_.ResetScale();
        }

        GUI.BeginGroup(new Rect(50, 130, 500, 540));

        //headline sagt, dass entwicklung geschafft ist
        mS_.TextCenter(new Rect(0, 0, 500, 50), engineName, 34, false, Color.blue, Color.black);

        //dass die Engine name xy fertig ist
         mS_.TextCenter(new Rect(0, 70, 500, 100), "La engine " + engineName + " está lista", 16, false, Color.black, Color.black);

         //Bild ist Preis
        mS_.RenderPic(new Rect(215, 200, 64, 64), mS_.bmpTextures[19]);

        GUI.EndGroup();


        GUI.EndGroup();

    }

    public virtual float GetFortschritt()
    {
        // This returns a percentage, for example 30 of 60 points gives (100/60)*30 = 50.
        // StartDevelopment must have set arbeitspunkteMax above zero first.
        return (100f / (float)arbeitspunkteMax) * arbeitspunkte;
    }

    public virtual void CalculateDevCosts()
    {
        this.devKosten = 0;
        int a=0;
        //Nach Features berechnen
        for (a = 0; a < 41; a++)
        {
            if (this.features[a] == true)
                this.devKosten += mS_.featuresCosts[a];
        }
    }

    public virtual int AmountFeatures()
    {
        int anzFeatures=0;
        int a=0;

        for (a = 0; a < 41; a++)
        {
            if (this.features[a] == true)
                anzFeatures++;
        }
        return anzFeatures;
    }

    public virtual void StartDevelopment()
    {
        // Each enabled feature needs 30 points, so the two features from InitNewEngine give a
        // target of 60.
        this.arbeitspunkteMax = AmountFeatures() * 30;
    }

    public virtual void Entwicklung(float speed)
    {
        //Entwicklung der Engine läuft
        arbeitspunkte = (int)(arbeitspunkte + speed);

        // The int cast drops the fraction of every step. For example, 10 points plus a speed of
        // 2.9 gives 12.
        if (arbeitspunkte >= arbeitspunkteMax)
        {
            fertig = true;

            //Raum raussetzen
            GameObject room;
            roomScript rS_;
            room = GameObject.Find("ROOM_" + roomID);
            if (room)
            {
                rS_ = (roomScript)room.GetComponent(typeof(roomScript));

                // Clearing the room's ID and references detaches the finished engine from the
                // room.
                rS_.engineID = -1;
                rS_.engine = null;
                rS_.eS_ = null;
            }


        }
    }

    public virtual void SetzeFeaturesFuerFremdEngine()
    {
        
        int a=0;
        // mS_ is fetched here because this method can run before Start.
        if (!mS_)
        {
            mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
        }

        //Erstmal alle Features entfernen
        for (a = 0; a < mS_.anzFeatures; a++)
        {
            // Both loops run to mS_.anzFeatures, which must not exceed the 41 slots of features.
            // The result is exactly the set of researched features.
            this.features[a] = false;
        }

        //Features von Forschung holen und setzen
        for (a = 0; a < mS_.anzFeatures; a++)
        {
            if (mS_.forschung_FeaturesExist[a] == true)
                this.features[a] = true;
        }
    }
}
