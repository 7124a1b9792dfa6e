/*
 * Returns to the "start" scene when this object's Button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class back_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<Button>().onClick.AddListener(Click);
	}

	void Click() {
		SceneManager.LoadScene("start");
	}
}
