/*
 * Awards points when the player enters this trigger. It adds point to the integer shown in the
 * "pointText" Text, plays that object's AudioSource and passes the new total to its
 * pointSoundScript. gotPoints lets each instance score only once.
 */
using UnityEngine;
using UnityEngine.UI;

public class pointScript : MonoBehaviour {
	public int point = 1;
	private GameObject pointText;
	private AudioSource audioSource;
	private Text tM;
	private pointSoundScript pointSound;
	private bool gotPoints = true;
	private int tenCount = 1;


	// Use this for initialization
	void Start () {
		pointText = GameObject.FindGameObjectWithTag("pointText");
		audioSource = pointText.GetComponent<AudioSource>();
		pointSound = pointText.GetComponent<pointSoundScript>();
		tM = pointText.gameObject.GetComponent<Text>();
	}


	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "Player" && gotPoints){
			gotPoints = false;
			audioSource.Play();
			int currentScore = int.Parse (tM.text);
			currentScore = currentScore + point;
			tM.text = "" + currentScore;
			pointSound.tenPoint(currentScore);
		}	
	
	}
}
