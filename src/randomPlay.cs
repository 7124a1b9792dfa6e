/*
 * Adds its own AudioSource routed to fxMixer and plays a random startAudio clip at half volume.
 * Two seconds after that clip ends, it begins playing a random randomAudio clip every 20 seconds.
 * Both lists must be non-empty, or the indexing throws.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;

public class randomPlay : MonoBehaviour {
	private AudioSource auSource;
	public AudioMixerGroup fxMixer;
	public List<AudioClip> startAudio = new List<AudioClip>();
	public List<AudioClip> randomAudio = new List<AudioClip>();

	// Use this for initialization
	void Start () {
		auSource = gameObject.AddComponent<AudioSource>();
		auSource.outputAudioMixerGroup = fxMixer;
		auSource.volume = 1.0f;

		int startRNG = Random.Range(0, startAudio.Count);
		auSource.PlayOneShot(startAudio[startRNG], 0.5f);
		Invoke("playRandom", startAudio[startRNG].length + 2.0f);
	}

	void playRandom() {
		auSource.PlayOneShot(randomAudio[Random.Range(0, randomAudio.Count)], 0.5f);
		Invoke("playRandom", 20.0f);
	}
}
