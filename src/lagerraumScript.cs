/*
 * Lets the player pick one of their own released, self-published games from a list and either take
 * it off the market or sell its remaining stock. Both list windows draw through mainScript helpers
 * and find games tagged "Game". Games are grouped by release year, newest first. A click stores
 * the game's ID in selectedGame and switches mS_.menuState. The two confirmation dialogs look that
 * ID up again as "GAME_" + selectedGame, so selectedGame must be set before they are drawn. Both
 * list windows share the scroll position and the buffer_scroll1 content height.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityScript.Lang;
using UnityScript;

[System.Serializable]
public class lagerraumScript : MonoBehaviour
{
    /// <summary>
    /// Shared helper component on the same GameObject, used for rendering, buttons, textures, money
    /// and the global menu state.
    /// </summary>
    private mainScript mS_;
    /// <summary>
    /// Text tables indexed by number, looked up in Start from the same GameObject.
    /// </summary>
    private textScript tS_;
    private Vector2 scroll;
    /// <summary>
    /// Scroll content height measured during the previous draw. BeginScrollView therefore always
    /// uses last frame's height.
    /// </summary>
    private int buffer_scroll1;
    /// <summary>
    /// ID of the game chosen in a list window, or -1 before any choice. The confirmation dialogs
    /// read it.
    /// </summary>
    public int selectedGame = -1;
    
    public virtual void  Start (){
        mS_ = (mainScript)GetComponent(typeof(mainScript));
        tS_ = (textScript)GetComponent(typeof(textScript));
    }
    
    public virtual void  GUI_Wirklich_Spiel_vom_Markt_nehmen (){
        // Datenverwaltung
        GameObject obj = GameObject.Find("GAME_" + this.selectedGame);
        // If no game object carries that name, nothing is drawn this frame, not even the window
        // frame.
        if (!(bool)obj) return;
        gameScript gS = (gameScript)obj.GetComponent(typeof(gameScript));
        // Infofenster
        GUI.BeginGroup(new Rect(Screen.width * 0.5f - 200, Screen.height * 0.5f - 150, 400, 300));
        mS_.RenderSeite(new Rect(0, 0, 400, 300), tS_.text[241], -2, -2, -2, null, string.Empty);
        //Schlie§en, falls noch nicht komplett aufgebaut
        if (mS_.sideScale < 0.9f) { GUI.EndGroup(); return; }
        GUI.BeginGroup(new Rect(20, 90, 530, 460));
        mS_.SetBold();
        mS_.TextCenter(new Rect(0, 0, 360, 40), gS.gameName, 18, true, Color.white, Color.black);
        mS_.TextCenter(new Rect(0, 30, 360, 80), tS_.text[242], 14, false, Color.black, Color.black);
        mS_.SetNormal();
        if (mS_.Button(new Rect(0, 150, 150, 40), tS_.text[60], tS_.text[60], mS_.bmpTextures[28], mS_.bmpTextures[29], 20))
        {
            // Cancel only changes the menu state and leaves the game untouched.
            mS_.menuState = 84;
            mS_.ResetScale();
        }
        if (mS_.Button(new Rect(200, 150, 150, 40), tS_.text[61], tS_.text[61], mS_.bmpTextures[28], mS_.bmpTextures[29], 20))
        {
            // Setting verkaufEnde makes the market list skip this game from now on, because its
            // filter requires !verkaufEnde.
            gS.verkaufEnde = true;
            mS_.ResetScale();
            gS.menuState = 5;
            mS_.menuState = 29;
        }
        GUI.EndGroup();
		GUI.EndGroup();
    }
    
    public virtual void  GUI_Spiel_vom_Markt_nehmen (){
        // Spieleauswahlwindow
        GUI.BeginGroup(new Rect(Screen.width * 0.5f - 300, Screen.height * 0.5f - 240, 600, 480));
        mS_.RenderSeite(new Rect(0, 0, 600, 480), tS_.text[241], 0, -2, -2, mS_.bmpTextures[20], string.Empty);
        //Schlie§en, falls noch nicht komplett aufgebaut
        if (mS_.sideScale < 0.9f) { GUI.EndGroup(); return; }
        GUI.BeginGroup(new Rect(50, 100, 500, 500));
        GUI.skin = mS_.guiSkins[0];
        // Content height comes from buffer_scroll1, which the end of the previous draw computed.
        scroll = GUI.BeginScrollView(new Rect(0, 10, 500, 310), scroll, new Rect(0, 0, 470, buffer_scroll1));
        int i = 0;
        int j = 0;
        // Sortiere Jahre
        UnityScript.Lang.Array array = new UnityScript.Lang.Array();
        GameObject[] gameObjects = null;
        gameObjects = GameObject.FindGameObjectsWithTag("Game");
        foreach (GameObject gameObj in gameObjects)
        {
            gameScript script = (gameScript)gameObj.GetComponent(typeof(gameScript));
            // Only player-owned, released games with no publisher (publisherID == -1) that are
            // still on sale are collected, one year entry per game.
            if (script.playerGame == true && script.veroeffentlicht == true && script.publisherID == -1 && !script.verkaufEnde)
            {
                array.Push(script.jahr);
            }
        }
        // Sorting and then reversing gives years in descending order. For example, [2001, 1999,
        // 2001] becomes [2001, 2001, 1999].
        array.Sort();
        array.Reverse();
        int buffer = -1;
        IEnumerator yearEnumerator = array.GetEnumerator();
        while (yearEnumerator.MoveNext())
        {
            object n = yearEnumerator.Current;
            // buffer holds the previous year. Repeated years are skipped, so each year's games are
            // listed once even though the array has one entry per game.
            if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(buffer, n))
            {
                // For every distinct year, the whole game list is scanned again for games of that
                // year that pass the same filter as above.
                foreach (GameObject gameObj in gameObjects)
                {
                    gameScript script = (gameScript)gameObj.GetComponent(typeof(gameScript));
                    if (script.veroeffentlicht == true && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(script.jahr, n) && script.playerGame == true && script.publisherID == -1 && !script.verkaufEnde)
                    {
                        // Rows are stacked 32 pixels apart: 30 pixels of row plus 2 of gap. i is
                        // the running y offset.
                        GUI.BeginGroup(new Rect(j + 0, i + 0, 470, 30));
                        if (mS_.ButtonBorder(new Rect(0, 0, 470, 30), string.Empty, tS_.hints[13], mS_.bmpTextures[78], mS_.bmpTextures[79], 14, 10))
                        {
                            mS_.ResetScale();
                            mS_.menuState = 85;
                            this.selectedGame = script.ID;
                        }
                        mS_.SetBold();
                        mS_.Text(new Rect(20, 0, 328, 30), script.gameName, 18, true, Color.white, Color.black);
                        // The total rating is rounded to a whole percent, so 87.6 is shown as
                        // "88%".
                        mS_.Text(new Rect(350, 0, 328, 30), Boo.Lang.Runtime.RuntimeServices.op_Addition(Mathf.RoundToInt(script.wertungGesamt), "%"), 18, true, mS_.colors[0], Color.black);
                        mS_.SetNormal();
                        GUI.EndGroup();
                        i += 32;
                    }
                }
            }
            buffer = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(n);
            UnityRuntimeServices.Update(yearEnumerator, n);
        }
        GUI.EndScrollView();
        GUI.EndGroup();
        // Adds a 335-pixel margin to the rows' height. With three rows, i = 96 and the next
        // frame's content height is 431.
        buffer_scroll1 = i + 335;
        GUI.EndGroup();
    }

    public virtual void  GUI_Lagerraum_SelectGame (){
        // Spieleauswahlwindow
        GUI.BeginGroup(new Rect(Screen.width * 0.5f - 300, Screen.height * 0.5f - 240, 600, 480));
        mS_.RenderSeite(new Rect(0, 0, 600, 480), tS_.text[224], 0, -2, -2, mS_.bmpTextures[20], string.Empty);
        //Schlie§en, falls noch nicht komplett aufgebaut
        if (mS_.sideScale < 0.9f) { GUI.EndGroup(); return; }
        GUI.BeginGroup(new Rect(50, 100, 500, 500));
        mS_.Text(new Rect(20, 0, 328, 30), tS_.text[160], 16, false, Color.black, Color.black);
        mS_.Text(new Rect(350, 0, 328, 30), tS_.text[161], 16, false, Color.black, Color.black);
        // scrollView
        GUI.skin = mS_.guiSkins[0];
        scroll = GUI.BeginScrollView(new Rect(0, 30, 500, 310), scroll, new Rect(0, 0, 470, buffer_scroll1));
        int i = 0;
        int j = 0;
        // Sortiere Jahre
        UnityScript.Lang.Array array = new UnityScript.Lang.Array();
        GameObject[] gameObjects = null;
        gameObjects = GameObject.FindGameObjectsWithTag("Game");
        foreach (GameObject gameObj in gameObjects)
        {
            gameScript script = (gameScript)gameObj.GetComponent(typeof(gameScript));
            // Same selection as the market list, except that it requires stock above zero instead
            // of an active sale.
            if (script.playerGame == true && script.veroeffentlicht == true && script.publisherID == -1 && script.lagerbestand > 0)
            {
                array.Push(script.jahr);
            }
        }
        array.Sort();
        array.Reverse();
        int buffer = -1;
        IEnumerator yearEnumerator = array.GetEnumerator();
        while (yearEnumerator.MoveNext())
        {
            object n = yearEnumerator.Current;
            if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(buffer, n))
            {
                foreach (GameObject gameObj in gameObjects)
                {
                    gameScript script = (gameScript)gameObj.GetComponent(typeof(gameScript));
                    if (script.veroeffentlicht == true && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(script.jahr, n) && script.playerGame == true && script.publisherID == -1 && script.lagerbestand > 0)
                    {
                        GUI.BeginGroup(new Rect(j + 0, i + 0, 470, 30));
                        if (mS_.ButtonBorder(new Rect(0, 0, 470, 30), string.Empty, tS_.hints[13], mS_.bmpTextures[78], mS_.bmpTextures[79], 14, 10))
                        {
                            mS_.ResetScale();
                            // Choosing a game here leads to menu state 74. The confirmation
                            // dialog's buttons both set 73.
                            mS_.menuState = 74;
                            this.selectedGame = script.ID;
                        }
                        mS_.SetBold();
                        mS_.Text(new Rect(20, 0, 328, 30), script.gameName, 18, true, Color.white, Color.black);
                        // The right column shows the stock count, formatted by the same GetMoney
                        // helper that formats amounts of money.
                        mS_.Text(new Rect(350, 0, 328, 30), mS_.GetMoney(script.lagerbestand), 18, false, Color.black, Color.black);
                        mS_.SetNormal();
                        GUI.EndGroup();
                        i += 32;
                    }
                }
            }
            buffer = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(n);
            UnityRuntimeServices.Update(yearEnumerator, n);
        }
        GUI.EndScrollView();
        GUI.EndGroup();
        buffer_scroll1 = i + 335;
        GUI.EndGroup();
    }
    
    public virtual void  GUI_Wirklich_Lagerbestand_verkaufen (){
        // Datenverwaltung
        float moneyValue = 0;
        GameObject obj = GameObject.Find("GAME_" + this.selectedGame);
        if (!(bool)obj) return;
        gameScript gS = (gameScript)obj.GetComponent(typeof(gameScript));
        // Selling pays 1.5 per unit in stock. For example, 1000 units yields 1500, and the amount
        // is truncated to a whole number when shown and credited.
        moneyValue = gS.lagerbestand * 1.5f;
        // Infofenster
        GUI.BeginGroup(new Rect(Screen.width * 0.5f - 200, Screen.height * 0.5f - 150, 400, 300));
        mS_.RenderSeite(new Rect(0, 0, 400, 300), tS_.text[224], -2, -2, -2, null, string.Empty);
        //Schlie§en, falls noch nicht komplett aufgebaut
        if (mS_.sideScale < 0.9f) { GUI.EndGroup(); return; }
        GUI.BeginGroup(new Rect(20, 90, 530, 460));
        mS_.SetBold();
        mS_.TextCenter(new Rect(0, 0, 360, 40), gS.gameName, 18, true, Color.white, Color.black);
        mS_.TextCenter(new Rect(0, 30, 360, 80), tS_.text[225], 14, false, Color.black, Color.black);
        mS_.TextCenter(new Rect(0, 80, 360, 80), Boo.Lang.Runtime.RuntimeServices.op_Addition(mS_.GetMoney((long)moneyValue), "$"), 18, false, Color.black, Color.black);
        mS_.SetNormal();
        if (mS_.Button(new Rect(0, 150, 150, 40), tS_.text[60], tS_.text[60], mS_.bmpTextures[28], mS_.bmpTextures[29], 20))
        {
            // Cancel and confirm both go to menu state 73. Only confirm credits money and clears
            // the stock.
            mS_.menuState = 73;
            mS_.ResetScale();
        }
        if (mS_.Button(new Rect(200, 150, 150, 40), tS_.text[61], tS_.text[61], mS_.bmpTextures[28], mS_.bmpTextures[29], 20))
        {
            // The payout is added as a float and then truncated to long.
            mS_.money = (long)(mS_.money + moneyValue);
            // Zero stock drops the game from the stock list, whose filter needs lagerbestand > 0.
            gS.lagerbestand = 0;
            mS_.menuState = 73;
            mS_.ResetScale();
        }
        GUI.EndGroup();
		GUI.EndGroup();
    }
    
    public virtual void  Main (){
    }
}
