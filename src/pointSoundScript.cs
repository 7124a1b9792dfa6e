using System.Collections.Generic;
using UnityEngine;

public class pointSoundScript : MonoBehaviour {
	private AudioSource auSource;
	public List<AudioClip> randomAudio = new List<AudioClip>();
	private int tenCount = 1;

	// Use this for initialization
	void Start () {
		auSource = GetComponent<AudioSource> ();
	}
	
	// Plays a random clip every time another ten points are reached.
	public void tenPoint (int totalPoints) {
		// Integer division: at 10 points, 10/10 = 1 meets tenCount 1, and tenCount then rises, so
		// each multiple of ten plays once. An empty clip list makes the index throw.
		if (totalPoints / 10 >= tenCount) {
			auSource.PlayOneShot(randomAudio[Random.Range(0, randomAudio.Count)], 0.8f);
			tenCount++;
		}
	}
}
