/*
 * Copies mainScript's company name into this object's TextMesh each frame, after finding Main and
 * then its mainScript over successive frames.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class companyNameScript : MonoBehaviour
{
	private GameObject main_;
	private mainScript mS_;
	
	private TextMesh tm;

	public virtual void Start ()
	{
		this.tm = ((TextMesh)(GetComponent(typeof(TextMesh))));
	}
	
	public virtual void Update ()
	{
		if(main_){
  		if(!mS_) mS_ = ((mainScript)(main_.GetComponent(typeof(mainScript))));
  		else
  		{
   		tm.text = mS_.companyName;
  		}
		}
		else main_ = GameObject.Find("Main");
	}
}
