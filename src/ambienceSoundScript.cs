/*
 * Plays the attached AudioSource at random moments, with a one in 2500 chance on each frame.
 */
using UnityEngine;
using System;

[Serializable()]
public class ambienceSoundScript : MonoBehaviour {
	private AudioSource audioSource;

	public virtual void Start(){
		audioSource = (AudioSource) GetComponent(typeof(AudioSource));
	}
	
	public virtual void Update(){
		if(UnityEngine.Random.Range(0, 2500) == 1){
			audioSource.Play();
		}
	}
}
