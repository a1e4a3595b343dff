/*
 * Plays CaptureSound once through the AudioSource on the same object.
 */
using UnityEngine;

public class Soundmanager : MonoBehaviour {

	public AudioClip CaptureSound;

	public void PlayCaptureSound()
	{
		GetComponent<AudioSource>().PlayOneShot(CaptureSound);
	}
}
