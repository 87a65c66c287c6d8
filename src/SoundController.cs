/*
 * Plays a clip from clips on source, looked up by name through Static; a name that matches no clip
 * passes null to PlayOneShot.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {
	public static SoundController Static;
	public AudioSource source, nitrousSound;
	public AudioClip[] clips;
	public float pichvolume = 1;

	void Awake()
	{
		Static = this;
	}

	public void playSoundFromName (string clipName)
	{
		source.PlayOneShot (System.Array.Find (clips, clip => clip.name == clipName));
	}

	public void stopNitrousSound ()
	{
		nitrousSound.Stop ();
	}
}
