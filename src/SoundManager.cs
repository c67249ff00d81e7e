/*
 * Plays, fades and stops sounds on a given GameObject's AudioSource through static methods. These
 * run coroutines on the single SoundManager set in Awake, so an active instance must exist first.
 * LaunchSoundIfNeeded fades in a new clip, only adjusts the volume when the clip name is
 * unchanged, or fades out when the name is empty.
 */
using UnityEngine;
using System.Collections;

public class SoundManager : MonoBehaviour {
	private static SoundManager Instance;
	void Awake()
	{
		Instance =this;
		
	}
	
	
	public static void PlaySound(GameObject GOSound, string file, float volume)
	{
		Instance.StartCoroutine(SoundFadeIn(GOSound,file,volume));
	}
	
	// Stops the sound with a fade out
	public static void StopSound(GameObject GOSound)
	{
		Instance.StartCoroutine(SoundFadeOut(GOSound));
	}
	
	
	
	public static void LaunchSoundIfNeeded(string newSound,string oldSound,  GameObject SoundGO,float volume)
	{
		if (newSound != string.Empty){
			if (newSound !=  oldSound) {
				PlaySound (SoundGO, newSound, volume);
			}else{
				AjusterVolume(SoundGO, volume);
			}
		}else{
			StopSound (SoundGO);
		}
	}
	
	public static IEnumerator SoundFadeIn(GameObject GOSound,string file, float volume )
	{
		AudioSource audioSource = GOSound.GetComponent<AudioSource>();
		// Clips load by name from Resources/Sounds; a missing one leaves the clip null.
		audioSource.clip = Resources.Load(("Sounds/"+file), typeof(AudioClip)) as AudioClip;
		audioSource.volume = 0f;
		audioSource.Play ();
		
		float currentVolume = 0f;
		while (currentVolume < volume)
		{
			// A fade-out or another sound started on the source meanwhile lowers the volume.
			if (audioSource.volume < currentVolume)
				yield break;
			// The volume rises 0.3 per second, so reaching 0.6 takes about two seconds. A target
			// of zero or less skips the loop.
			currentVolume += 0.3f * Time.deltaTime;
			audioSource.volume = currentVolume;
			yield return null;
		}
		audioSource.volume = volume;
		yield return 1;
	}
	

	public static void AjusterVolume(GameObject GOSound, float volume)
	{
		AudioSource audioSource = GOSound.GetComponent<AudioSource>();
		audioSource.volume = volume;
	}
	
	public static IEnumerator SoundFadeOut(GameObject GOSound)
	{
		AudioSource audioSource = GOSound.GetComponent<AudioSource>();
		float volume = audioSource.volume;
		// Falls at the same rate from the current volume, so 1.0 takes about 3.3 seconds, and then
		// the source is stopped.
		while (volume > 0)
		{
			// A sound launched on the source meanwhile sets its own volume: it is left playing.
			if (audioSource.volume != volume)
				yield break;
			volume -= 0.3f * Time.deltaTime;
			audioSource.volume = volume;
			yield return null;
		}
		audioSource.Stop();
		yield return 1;
	}

}
