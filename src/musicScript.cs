/*
 * Keeps background music going. Each frame it looks up the AudioSource on the object named Music
 * and stops it while the main script's musicDisabled flag is set. Otherwise, whenever nothing is
 * playing, it starts a random clip from musicList at the set volume.
 */
using UnityEngine;

[System.Serializable]
public class musicScript : MonoBehaviour {

 	/// <summary>
 	/// Stays null if no object named Main exists, and then music is never stopped.
 	/// </summary>
 	private mainScript mS_;
 	
 	
 	public AudioClip[] musicList;
	private AudioSource music_source;

public float volume=1f;

public void Start () {

	if(GameObject.Find("Main"))
	{
mS_ = GameObject.Find("Main").GetComponent<mainScript>();
	}
}


public void Update()
{
UpdateMusic();
}


public void UpdateMusic()
{
	
	if(!music_source)
	{
	music_source = GameObject.Find("Music").GetComponent<AudioSource>();		
	}
	else
	{
	
		if(mS_ && mS_.musicDisabled==true)
		{
		music_source.Stop();
		}
		else
		{
				if(music_source.isPlaying==false)
				{
				music_source.clip = musicList[Random.Range(0, musicList.Length)];
				music_source.volume = volume;
				music_source.Play();
				}		
		}
	
	}
}


}
