/*
 * Plays this object's AudioSource only while its position is on screen for the object named
 * Camera. Each frame it projects the position to screen space; outside the width or height, or
 * behind the camera where z is negative, the sound is stopped, otherwise it is started if silent.
 */
using UnityEngine;

[System.Serializable]
public class soundScript : MonoBehaviour {
	
	private GameObject camera_;
	private Vector3 screenPos;
	
	private AudioSource audioSource;
	public void Start () {
	camera_ = GameObject.Find("Camera");
	audioSource = GetComponent<AudioSource>();
	}

	public void Update () {
	
	if(!audioSource) return;
	
	screenPos = camera_.camera.WorldToScreenPoint(transform.position);
	
		if ( screenPos.x < 0 || screenPos.x > Screen.width )
		 {
		 StopSound();
		 }
		 else
		 {	
			if ( screenPos.y < 0 || screenPos.y > Screen.height )
			 {
			 StopSound();
			 }
			 else
			 {
				if ( screenPos.z < 0)
				 {
				 StopSound();
				 }
				 else
				 {
				 	if(audioSource.isPlaying==false)
				 	{
				 		audioSource.Play();
				 	}
				 }
			 }
		 }
	
	}
	
public void StopSound()
{
	if(audioSource.isPlaying==true)
		 	{
		 		audioSource.Stop();
		 	}
}	
}
