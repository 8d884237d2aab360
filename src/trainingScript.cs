/*
 * Draws the training selection window and starts a training for a chosen room. A shared layout
 * cursor, globalPos, is advanced by RenderTitle and RenderObject, and it is reset at the start of
 * every draw. Choosing an unlocked offer with uses left charges its price, uses up one of its
 * uses, and creates an active training object through SetTraining. That object is tied to the room
 * in selectedRoomID.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;
using UnityScript;

[System.Serializable]
public class trainingScript : MonoBehaviour
{
    private mainScript mS_;
    private textScript tS_;
    private Vector2 scroll;
    private int buffer_scroll1;
    /// <summary>
    /// Room that a new training is attached to. SetTraining resets it to -1 after each use.
    /// </summary>
    public int selectedRoomID = -1;
    /// <summary>
    /// Parallel arrays indexed by training slot. GUI_SelectTraining draws slots 0 to 14, so each
    /// array needs at least 15 entries.
    /// </summary>
    public int[] training_typ;
    public int[] training_preis;
    public int[] training_freischaltung_jahr;
    public int[] training_projahr;
    public int[] training_needpoints;
    /// <summary>
    /// Top-left position of the next title or card inside the scroll view.
    /// </summary>
    private Vector2 globalPos;
    
    public virtual void  Start (){
        mS_ = (mainScript)GetComponent(typeof(mainScript));
        tS_ = (textScript)GetComponent(typeof(textScript));
    }
    
    public virtual void  GUI_SelectTraining (){
        // The cursor is reset on every draw call, because each immediate-mode GUI pass lays
        // everything out again.
        globalPos = new Vector2(0, 0);
        // SelectTraining
        GUI.BeginGroup(new Rect(Screen.width * 0.5f - 300, Screen.height * 0.5f - 240, 600, 480));
        mS_.RenderSeite(new Rect(0, 0, 600, 480), tS_.text[191], 0, -2, -2, mS_.bmpTextures[20], string.Empty);
        //Schlie§en, falls noch nicht komplett aufgebaut
        if (mS_.sideScale < 0.9f) { GUI.EndGroup(); return; }
        GUI.BeginGroup(new Rect(50, 80, 500, 500));
        GUI.skin = mS_.guiSkins[0];
        scroll = GUI.BeginScrollView(new Rect(0, 30, 500, 340), scroll, new Rect(0, 0, 470, buffer_scroll1));
        // AKTIVES TRAINING
        RenderTitle(tS_.text[96]);
        // Each section has two cards side by side (x 0 and 240) and a third card on the next row,
        // 100 pixels lower.
        RenderObject(0);
        RenderObject(1);
        globalPos.x = 0;
        globalPos.y += 100;
        RenderObject(2);
        // SOZIALES
        RenderTitle(tS_.text[95]);
        RenderObject(3);
        RenderObject(4);
        globalPos.x = 0;
        globalPos.y += 100;
        RenderObject(5);
        // SPORT / HOBBYS
        RenderTitle(tS_.text[98]);
        RenderObject(6);
        RenderObject(7);
        globalPos.x = 0;
        globalPos.y += 100;
        RenderObject(8);
        // MOTIVATION
        RenderTitle(tS_.text[97]);
        RenderObject(9);
        RenderObject(10);
        globalPos.x = 0;
        globalPos.y += 100;
        RenderObject(11);
        // MEDIZINISCH
        RenderTitle(tS_.text[166]);
        RenderObject(12);
        RenderObject(13);
        globalPos.x = 0;
        globalPos.y += 100;
        RenderObject(14);
        GUI.EndScrollView();
        GUI.EndGroup();
        // The last section's third card sits at y = 1215, so the content height is 1365.
        buffer_scroll1 = (int)(globalPos.y + 150);
        GUI.EndGroup();
    }
    
    public virtual void  RenderObject (int i){
        GUI.BeginGroup(new Rect(globalPos.x, globalPos.y, 500, 500));
        // The button is always drawn. A click only takes effect if the slot is unlocked
        // (freischaltung year not after the current year) and has uses left.
        if (mS_.ButtonBorder(new Rect(0, 0, 240, 95), string.Empty, tS_.hints[13], mS_.bmpTextures[106], mS_.bmpTextures[107], 14, 15) && training_freischaltung_jahr[i] <= mS_.jahr && training_projahr[i] > 0)
        {
            mS_.ResetScale();
            mS_.menuState = 0;
            SetTraining(i);
            // The price is deducted and one use is consumed after SetTraining returns.
            mS_.money = mS_.money - training_preis[i];
            training_projahr[i] = training_projahr[i] - 1;
        }
        // Text
        mS_.SetBold();
        mS_.Text(new Rect(20, 3, 210, 40), tS_.training[i], 13, true, Color.white, Color.black);
        // Shows the remaining uses against a fixed 3.
        mS_.Text(new Rect(20, 30, 328, 30), Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(tS_.text[192], ": "), training_projahr[i].ToString()), " / 3"), 14, false, Color.black, Color.black);
        mS_.Text(new Rect(50, 56, 328, 30), Boo.Lang.Runtime.RuntimeServices.op_Addition(mS_.GetMoney(training_preis[i]), "$"), 18, false, Color.black, Color.black);
        mS_.SetNormal();
        mS_.RenderPic(new Rect(20, 56, 26, 26), mS_.bmpTextures[115]);
        // Slots that are not yet unlocked get an extra icon over the card.
        if (training_freischaltung_jahr[i] > mS_.jahr)
        {
            mS_.RenderPic(new Rect(180, 10, 48, 48), mS_.bmpTextures[55]);
        }
        GUI.EndGroup();
        // Moves the cursor one card width to the right. The caller resets x when it starts a new
        // row.
        globalPos.x += 240;
    }
    
    public virtual void  RenderTitle (string c){
        globalPos.x = 0;
        // Every title except the first adds 135 pixels, for the 100-pixel row step plus a 95-pixel
        // card minus the 60 the row step already covers. Section titles land at y = 0, 270, 540,
        // 810 and 1080.
        if (globalPos.y != 0)
        {
            globalPos.y += 135;
        }
        int i = (int)this.globalPos.x;
        int j = (int)this.globalPos.y;
        mS_.Box(new Rect(i, j, 470, 30), mS_.bmpTextures[60]);
        mS_.SetBold();
        mS_.Text(new Rect(i + 5, j + 1, 228, 30), c, 16, true, Color.white, Color.black);
        mS_.SetNormal();
        globalPos.x = 0;
        // The cards start 35 pixels below the title's top edge.
        globalPos.y += 35;
    }
    
    public virtual void  SetTraining (int i){
        // Without a selected room, no training object is created.
        if (this.selectedRoomID == -1) return;
        GameObject newTraining = (GameObject)Instantiate(mS_.prefabs[8], new Vector3(9999, 9999, 9999), Quaternion.identity);
        aktivTrainingScript aktivTraining = (aktivTrainingScript)newTraining.GetComponent(typeof(aktivTrainingScript));
        aktivTraining.slot = i;
        aktivTraining.typ = training_typ[i];
        aktivTraining.trainingpunkteMax = training_needpoints[i];
        // Slot, type and required points are set before Init is called. The object's ID is read
        // only after Init has run.
        aktivTraining.Init();
        // Setze Kontrolle
        GameObject room = GameObject.Find("ROOM_" + this.selectedRoomID);
        // If the room cannot be found, the training object still exists but is not linked to any
        // room.
        if (room)
        {
            roomScript rS = (roomScript)room.GetComponent(typeof(roomScript));
            if (rS)
            {
                aktivTraining.roomID = rS.ID;
                // The room keeps the GameObject, its script and its ID, so it can reach the
                // running training.
                rS.training = newTraining;
                rS.atS_ = aktivTraining;
                rS.trainingID = aktivTraining.ID;
            }
        }
        // Clearing the selection means each room choice starts at most one training.
        selectedRoomID = -1;
    }
    
    public virtual void  Main (){
    }
}
