/*
 * Cycles sunlight and sky colors between two targets on a 100-second loop.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class dayNightScript : MonoBehaviour
{
	public Light sunlight;
	public Color color0;
	public Color color1;
	
	private float duration = 50.0f;
	
	public bool day = true;
	
	public Material skyMaterial;

	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		// PingPong over 50 makes t go from 0 to 1 and back; t above 0.5 (Time.time 25–75 in each
		// cycle) is night.
		var t = Mathf.PingPong (Time.time, duration) / duration;
		if (t > 0.5f)
		{  
			// Moves 1% of the remaining gap per frame, so the speed of the fade depends on frame
			// rate.
			this.sunlight.color = Color.Lerp(this.sunlight.color, this.color1, 0.01f);
			skyMaterial.color = Color.Lerp((this.sunlight.color),color1,0.01f);
			day = false;
		}
		else
		{ 
			this.sunlight.color = Color.Lerp(this.sunlight.color, this.color0, 0.01f);
			skyMaterial.color = Color.Lerp((this.sunlight.color),color0,0.01f);
			day = true;
		}
       
	}    
}
