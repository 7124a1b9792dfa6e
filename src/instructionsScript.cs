/*
 * Loads "instruction_scene" when clicked; Start needs a Button component on this same object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class instructionsScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<Button>().onClick.AddListener(Click);
	}

	void Click() {
		SceneManager.LoadScene("instruction_scene");
	}
}
