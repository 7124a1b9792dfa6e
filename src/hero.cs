/*
 * Drives the player character. Click, reached through ClickScript, pushes it upward, and Update
 * caps its height at 5.5 and tilts the sprite with its vertical speed. isDead is shared with
 * scrollObject, which sets it on obstacle hits. Once dead, the character slides left until it
 * falls below -4.8, then is pinned there. Touching a "ground" trigger ends the run, saves the
 * displayed score to PlayerPrefs "curScore" and loads scene 0 two seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Audio;

public class hero : MonoBehaviour {
	public float upSpeed = 1.0f;
	public float scrollSpeed = 4.0f;
	private Rigidbody2D rigidbody;
	private GameObject pointText;
	private SpriteRenderer SpriteRend;
	private AudioSource aSource;
	public AudioClip deathSound;
	public bool isDead = false;
	public bool isGrounded = false;
	public AudioMixerGroup fxMixer;

	// Start is called before the first frame update
	void Start()
	{
		rigidbody = GetComponent<Rigidbody2D>();
		pointText = GameObject.FindGameObjectWithTag("pointText");
		SpriteRend = gameObject.GetComponent<SpriteRenderer>();
		aSource = gameObject.GetComponent<AudioSource>();
		aSource.outputAudioMixerGroup = fxMixer;
	}

	// Moves the character up upon receiving a tap, click, or spacebar event.
	public void Click() {
		if (transform.position.y < 5.5f && !isDead) {
			aSource.Play();
			rigidbody.AddForce(Vector3.up * upSpeed);
		}
	}
	// Update is called once per frame
	void Update()
	{
		Vector3 pos = transform.position;

		// Keeps sprite from going off screen.
		if(pos.y > 5.5f) {
			pos.y = 5.5f;
			transform.position = pos;
		}

		float velocityAngle = rigidbody.velocity.y;
		// Tilt is five degrees per unit of vertical speed: rising at 2 gives 10 degrees, and
		// falling at 3 gives -15.
		SpriteRend.transform.eulerAngles = new Vector3(0, 0, (velocityAngle * 5));

		if (isDead){
			if (pos.y < -4.8f) {
				pos.y = -4.8f;
				transform.position = pos;
				rigidbody.velocity = new Vector3(0, 0, 0);
				SpriteRend.transform.eulerAngles = new Vector3(0, 0, 0);
			} else {
				transform.Translate(new Vector3(-scrollSpeed * Time.deltaTime, 0, 0));
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "ground"){
			if (!isDead){
				isDead = true;
				isGrounded = true;
				aSource.PlayOneShot(deathSound);
				Text tM = pointText.gameObject.GetComponent<Text>();
				PlayerPrefs.SetInt("curScore", int.Parse (tM.text));
				Invoke("switchLevel", 2.0f);
			}
			// Reached only when scrollObject has already set isDead, so the death sound plays
			// again on landing.
			if (!isGrounded) {
				isGrounded = true;
				aSource.PlayOneShot(deathSound);
			}
		}	
	
	}
	
	void switchLevel() {
		SceneManager.LoadScene(0);
	}
}
