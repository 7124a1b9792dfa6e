/*
 * Loads the "FlappyMask" scene when the Button on this same object is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StartButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<Button>().onClick.AddListener(Click);
	}

	void Click() {
		SceneManager.LoadScene("FlappyMask");
	}
}
