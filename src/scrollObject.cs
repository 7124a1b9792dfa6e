/*
 * Moves an obstacle left at GameSettings.fGSpeed units per second, replacing the inspector
 * scrollSpeed. When it touches the living player, it plays deathSound on the hero's AudioSource,
 * sets hero.isDead, saves the shown score to PlayerPrefs "curScore" and loads scene 0 one second
 * later. Reaching a "despawn" trigger destroys it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scrollObject : MonoBehaviour {

	public float scrollSpeed = 0.05f;
	public float tileSize = 18.0f;
	private GameObject pointText;
	private AudioSource aSource;
	public AudioClip deathSound;
	private Vector3 startPosition;
	private hero heroScript;

	// Use this for initialization
	void Start () {
		startPosition = transform.position;
		scrollSpeed = GameSettings.fGSpeed;
		pointText = GameObject.FindGameObjectWithTag("pointText");
		heroScript = GameObject.FindGameObjectWithTag("Player").GetComponent<hero>();
		aSource = heroScript.gameObject.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.left * scrollSpeed * Time.deltaTime);
	}

	void OnTriggerEnter2D(Collider2D other){
		// The isDead check keeps a second obstacle from repeating the death handling.
		if (other.gameObject.tag == "Player" && !heroScript.isDead){
			aSource.PlayOneShot(deathSound);
			heroScript.isDead = true;
			Text tM = pointText.gameObject.GetComponent<Text>();
			PlayerPrefs.SetInt("curScore", int.Parse (tM.text));
			Invoke("switchLevel", 1.0f);
		}
		if (other.gameObject.tag == "despawn"){
			Destroy(gameObject);
		}	
	}

	void switchLevel() {
		SceneManager.LoadScene(0);
	}

}
