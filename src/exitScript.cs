/*
 * Quits the application when this object's Button is clicked, then turns fullscreen mode off.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class exitScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<Button>().onClick.AddListener(Click);
	}

	void Click() {
		Application.Quit();
	    Screen.fullScreen = false;
	}
}
