/*
 * Sets up the score screen. It reads the last run's score from PlayerPrefs "curScore" and shows it
 * in "pointText", shows the best score in "highScoreText", and saves a new best when the old one
 * is beaten, then resets curScore. A second AudioSource on fxMixer plays a startAudio clip only
 * until the "firstPlay" pref is set. From 15 seconds on, it plays a random randomAudio clip every
 * 20 seconds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

public class scoreLoader : MonoBehaviour {
	private GameObject pointText;
	private GameObject highScoreGM;
	private int curScore;
	private int highScore;
	private AudioSource auSource;
	private AudioSource randomSource;
	public AudioMixerGroup fxMixer;
	public List<AudioClip> randomAudio = new List<AudioClip>();
	public List<AudioClip> startAudio = new List<AudioClip>();

	// Use this for initialization
	void Start () {
		auSource = gameObject.GetComponent<AudioSource>();
		randomSource = gameObject.AddComponent<AudioSource>();
		randomSource.outputAudioMixerGroup = fxMixer;
		randomSource.volume = 1.0f;

		if (PlayerPrefs.GetInt("firstPlay") != 1) {
			randomSource.PlayOneShot(startAudio[Random.Range(0, startAudio.Count)], 1.0f);
			PlayerPrefs.SetInt("firstPlay", 1);
		}


		pointText = GameObject.FindGameObjectWithTag("pointText");
		highScoreGM = GameObject.FindGameObjectWithTag("highScoreText");
		curScore = PlayerPrefs.GetInt("curScore");
		highScore = PlayerPrefs.GetInt("highScore");

		Text tM = pointText.gameObject.GetComponent<Text>();
		tM.text = "" + curScore;

		// The test is strictly greater, so a tie with the best score, such as 12 against 12, shows
		// 12 without writing the pref.
		if (curScore > highScore) {
			PlayerPrefs.SetInt("highScore", curScore);
			Text tH = highScoreGM.gameObject.GetComponent<Text>();
			tH.text = "" + curScore;
		} else {
			Text tH = highScoreGM.gameObject.GetComponent<Text>();
			tH.text = "" + highScore;
		}
		// This is cleared after display, so reopening the scene without a new run shows 0.
		PlayerPrefs.SetInt("curScore", 0);

		Invoke("playRandom", 15.0f);
	}

	void playRandom() {
		randomSource.PlayOneShot(randomAudio[Random.Range(0, randomAudio.Count)], 0.8f);
		Invoke("playRandom", 20.0f);
	}
}
