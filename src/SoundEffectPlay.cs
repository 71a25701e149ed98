using UnityEngine;
using System.Collections.Generic;

public class SoundEffectPlay : MonoBehaviour {
	public AudioClip buttonSound;
	public AudioClip oxygen;
	public AudioClip tweezer;
	public AudioClip Saniplast;
	public AudioClip XrayButton;
	public AudioClip HeartBeat;
	public AudioClip electricShockMale;
	public AudioClip electricShockFemale;
	public AudioClip KillingGerms;
	public AudioClip SyrupSpoon;
	public AudioClip ToolUsed;
	public AudioClip XraySound;
	public AudioClip MusicBox;
	public AudioClip jointSnap;
	public AudioClip Dropper;
	int number;
	Queue<int> numbers = new Queue<int>();
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Queues the clip index and schedules playback by method name, so the string must match
	/// audioplaysound exactly. Pending plays take the indexes in the order they were asked for, so
	/// calls with the same delay each play their own clip.
	/// </summary>
	public void audioClipSound(int no, float delay){
		numbers.Enqueue(no);
		Invoke("audioplaysound", delay);
	}
	
	public void audioplaysound(){
		number = numbers.Dequeue();
		// Sound plays only while the "Sound" preference is 0; a missing key also reads as 0, so
		// sound is on by default.
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			// Indexes 0 to 14 map to the clips in field order; any other number plays nothing.
			if (number == 0) {
				audio.PlayOneShot (buttonSound);
			} else if (number == 1) {
				audio.PlayOneShot (oxygen);
			}
			else if (number == 2) {
				audio.PlayOneShot (tweezer);
			}
			else if (number == 3) {
				audio.PlayOneShot (Saniplast);
			}
			else if (number == 4) {
				audio.PlayOneShot (XrayButton);
			}
			else if (number == 5) {
				audio.PlayOneShot (HeartBeat);
			}
			else if (number == 6) {
				audio.PlayOneShot (electricShockMale);
			}
			else if (number == 7) {
				audio.PlayOneShot (electricShockFemale);
			}
			else if (number == 8) {
				audio.PlayOneShot (KillingGerms);
			}
			else if (number == 9) {
				audio.PlayOneShot (SyrupSpoon);
			}
			else if (number == 10) {
				audio.PlayOneShot (ToolUsed);
			}
			else if (number == 11) {
				audio.PlayOneShot (XraySound);
			}
			else if (number == 12) {
				audio.PlayOneShot (MusicBox);
			}
			else if (number == 13) {
				audio.PlayOneShot (jointSnap);
			}
			else if (number == 14) {
				audio.PlayOneShot (Dropper);
			}
		}
	}
}
