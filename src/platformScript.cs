using UnityEngine;
using System;

[Serializable()]
public class platformScript : MonoBehaviour {
	private mainScript mS_;
	
	public int ID;
	public string platformName ="";
	public Texture2D pic;
	public int devKosten=10000;
	public int devKitPreis=250000; //was kostet ein devKit
	public float marketshare=50;//wird laufend neu ermittelt, prozentualer anteil (bei verkauftingesamt)
	public bool removed;
	public bool imBesitz;
	public int stars;
	public int verkaufteEinheitenOriginal=100000;
	public int games;//anzahl games die aufm markt sind
	
	//erscheinungsdatum
	public int jahr;
	public int monat;
	public int woche;
	
	public int verkauftInsgesamt;//rechnen wir hoch im laufe der zeit
	
	public virtual void Start()
	{
		// A release date of all zeros means unset, and the current game date is taken.
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		
		//Script-Name = GameObject-Name
		this.name = "PLATFORM_"+ID;
		
		//prüfen ob erscheinungsdatum gegeben wurde. Wennn nicht wird jetztiges datum genommen
		if(jahr == 0 && monat == 0 && woche == 0)
		{
			jahr = mS_.jahr;
			monat = mS_.monat;
			woche = mS_.woche;
		}
	}
	
	
	public virtual void UpdateVerkauf ()
	{
		if(this.removed == true)
		{return;}
		
		if(mS_)
		{
			// One step runs per game-speed unit. Each adds 200000 to 299999 units while below
			// verkaufteEinheitenOriginal, so the total can overshoot by up to one step.
			for(int a=0; a<mS_.gameSpeed; a++)
			{
				if(verkauftInsgesamt < verkaufteEinheitenOriginal)
				{
					verkauftInsgesamt += 200000+UnityEngine.Random.Range(0, 100000);
				}
			}
		}
	}

	public virtual void GetMarketshare()
	{
		if(this.removed == true)
		{
			this.marketshare = 0;
			return;
		}
		
		int alleHardwares=0;
		//Alle Hardwares holen
		GameObject[] platformList = GameObject.FindGameObjectsWithTag("Platform");
		foreach(GameObject obj in platformList)
		{
			platformScript pS_;
			pS_ = (platformScript)obj.GetComponent(typeof(platformScript));
			
			
			if(pS_.removed != true)
			{
				alleHardwares+=pS_.verkauftInsgesamt;
			}
		}

		float marketshare_tmp=0;
		
		// This is the percent of all units sold by platforms that are not removed. For example,
		// 300000 of 1200000: 1200000/100 = 12000, and 300000/12000 = 25. A zero total gives 0.
		marketshare_tmp = alleHardwares/100f;
		
		if(marketshare_tmp > 0) marketshare_tmp = verkauftInsgesamt/marketshare_tmp;
		
		this.marketshare = marketshare_tmp;
	}
}
