/*
 * Loads the scene named "instruction_scene" when the Button on this object is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FirstPlayScript : MonoBehaviour {

	// Use this for initialization
	void Start(){
		gameObject.GetComponent<Button>().onClick.AddListener(Click);
	}

	void Click() {
		SceneManager.LoadScene("instruction_scene");
	}
}
