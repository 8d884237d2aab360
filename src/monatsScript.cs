/*
 * Runs the monthly game update: copy protection, licence offers, market trends, salaries,
 * contracts and maintenance, in that fixed order. It changes shared state on mainScript and calls
 * per-object cost methods on tagged objects.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;
using UnityScript;

[System.Serializable]
public class monatsScript : MonoBehaviour
{
    private mainScript mS_;
    
    public virtual void  Start (){
        mS_ = (mainScript)GetComponent(typeof(mainScript));
    }
    
    public virtual void  MonatsUpdate (){
        Kopierschutz();
        Lizenzen();
        Trends();
        Gehalt();
        Auftrag();
        Instandhaltung();
    }
    
    public virtual void  Auftrag (){
        GameObject[] auftrags = null;
        auftrags = GameObject.FindGameObjectsWithTag("Auftrag");
        // Random.Range with ints excludes the upper bound, so values run 0–9. "> 5" means a 40%
        // chance of a new contract, allowed only while fewer than 20 exist.
        if (UnityEngine.Random.Range(0, 10) > 5 && Extensions.get_length(auftrags) < 20)
        {
            GameObject auftrag = (GameObject)Instantiate(mS_.prefabs[5], new Vector3(0, 0, 0), Quaternion.identity);
        }
        // Setzen des vorhandenen Auftrages
        foreach (GameObject auftragObj in auftrags)
        {
            auftragScript auftragS = (auftragScript)auftragObj.GetComponent(typeof(auftragScript));
            if (auftragS.roomID == -1 && UnityEngine.Random.Range(0, 10) > 8)
            {
                UnityEngine.Object.Destroy(auftragObj);
                // Returning after one removal means at most one unassigned contract (roomID == -1)
                // is removed per month, with a 10% chance for each one checked.
                return;
            }
        }
    }
    
    public virtual void  Instandhaltung (){
        mS_.PlaySound("SoundCoin");
        GameObject[] objekts = null;
        objekts = GameObject.FindGameObjectsWithTag("Object");
        foreach (GameObject obj in objekts)
        {
            objectScript curr = (objectScript)obj.GetComponent(typeof(objectScript));
            curr.Monatskosten_Objekte();
        }
    }
    
    public virtual void  Gehalt (){
        mS_.PlaySound("SoundCoin");
        GameObject[] objekts = null;
        objekts = GameObject.FindGameObjectsWithTag("Character");
        foreach (GameObject characterObj in objekts)
        {
            characterScript curr = (characterScript)characterObj.GetComponent(typeof(characterScript));
            curr.Gehalt();
        }
    }
    
    public virtual void  Kopierschutz (){
        int i = 0;
        for (i = 0; i < 20; i++)
        {
            // Each existing copy protection loses one point per month but never falls below 1.
            if (mS_.kopierschutz_exist[i] > 0 && mS_.kopierschutz_leistung[i] > 1)
            {
                mS_.kopierschutz_leistung[i] = mS_.kopierschutz_leistung[i] - 1;
            }
        }
        // Slot 19 is reset to 100 after the decay loop, so its value stays fixed.
        mS_.kopierschutz_leistung[19] = 100;
    }
    
    public virtual void  Lizenzen (){
        // mS_ is fetched here if Start has not run yet.
        if (!mS_)
        {
            mS_ = (mainScript)GetComponent(typeof(mainScript));
        }
        int i = 0;
        for (i = 0; i < 100; i++)
        {
            // Each of the 100 licence slots is offered this month with a 1-in-10 chance,
            // independently, and all others are cleared.
            if (UnityEngine.Random.Range(0, 10) == 1)
            {
                mS_.lizenz_angebot[i] = 1;
            }
            else
            {
                mS_.lizenz_angebot[i] = 0;
            }
        }
    }
    
    public virtual void  Trends (){
        // Range(0, 7) == 1 gives a 1-in-7 monthly chance of changing the trend genre.
        if (UnityEngine.Random.Range(0, 7) == 1)
        {
            mS_.trendGenre = UnityEngine.Random.Range(0, Extensions.get_length(mS_.forschung_Genre));
            // Rerolls until the genre is one that exists. At least one true entry in
            // forschung_GenreExist is required, or this loop never ends.
            while (!mS_.forschung_GenreExist[mS_.trendGenre])
            {
                mS_.trendGenre = UnityEngine.Random.Range(0, Extensions.get_length(mS_.forschung_Genre));
            }
        }
        if (UnityEngine.Random.Range(0, 7) == 1)
        {
            // The trend theme is chosen from all themes, with no existence check.
            mS_.trendThema = UnityEngine.Random.Range(0, Extensions.get_length(mS_.forschung_themen));
        }
    }
    
    public virtual void  Main (){
    }
}
