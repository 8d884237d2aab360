/*
 * Holds one publisher's name, market data and logo; Start names the object PUBLISHER_ plus ID so
 * other scripts, such as the awards lookup, can find it by name.
 */
using UnityEngine;
using System;
using System;

[Serializable()]
public class publisherScript : MonoBehaviour {
	public int ID;
	public string publisherName = "";
	public float marktDominanz;
	public float anteil = 10;
	public Texture2D bmpLogo;
	public int bmpLogoID;
	
	public int mindestSpielspass;
	
	public int beziehung;
	
	public int genre = 0;
	
	
	private mainScript mS_;
	private textScript tS_;
	
	public virtual void Start(){
		mS_ = (mainScript) GameObject.Find("Main").GetComponent(typeof(mainScript));
		tS_ = (textScript) GameObject.Find("Main").GetComponent(typeof(textScript));
		
		this.name = "PUBLISHER_"+ID;
	}
	
	public virtual void SetLogo () {
		// bmpLogoID counts from 1: ID 1 selects bmpFirmenLogo[0].
		bmpLogo = mS_.bmpFirmenLogo[bmpLogoID-1];
	}
}
