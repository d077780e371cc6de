/*
 * Plays, pauses and stops a fixed array of audio sources by index. Play calls are skipped when the
 * "SOUND" preference equals 1. Scene 0 starts the menu track, and other scenes start the track
 * whose index is the "GirlNumber" preference.
 */
using UnityEngine;

public class Soundmanager : MonoBehaviour {
	
	public AudioSource[] Audios;

	void Start () {
		
		if(Application.loadedLevel==0)
		{
			PlayMenuSound();
		}
		else
		{
			PlaybackgroundSound();			
		}
	}
	public void PlayMenuSound()
	{
		if(PlayerPrefs.GetInt("SOUND")!=1)			
		Audios[0].Play();
	}
	
	public void PlayGemCollectSound()
	{
		if(PlayerPrefs.GetInt("SOUND")!=1)		
		Audios[1].Play();
	}
	
	public void PlayCaptureSound()
	{
		// The length check skips this sound when the array has no sixth entry.
		if(PlayerPrefs.GetInt("SOUND")!=1&&Audios.Length>5)	
		Audios[5].Play();
	}
	
	public void PlayCompleteSound()
	{
		if(PlayerPrefs.GetInt("SOUND")!=1&&Audios.Length>4)		
		Audios[4].Play();
	}
	
	public void PlaybackgroundSound()
	{
		// With "GirlNumber" 2, source 2 plays only if the array holds at least three.
		if(PlayerPrefs.GetInt("SOUND")!=1&&Audios.Length>PlayerPrefs.GetInt("GirlNumber"))		
		Audios[PlayerPrefs.GetInt("GirlNumber")].Play();
	}
	
	public void StopSound()
	{	
		foreach (AudioSource AS in Audios) {
			
			AS.Stop();
		}		
	}
	
	public void PauseSound()
	{		
		// No preference check here; only the menu track pauses.
		Audios[0].Pause();		
	}
	
		public void PauseSoundGame()
	{		
		if(Audios.Length>PlayerPrefs.GetInt("GirlNumber"))
		Audios[PlayerPrefs.GetInt("GirlNumber")].Pause();		
	}
}
