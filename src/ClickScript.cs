/*
 * Passes clicks on this object's Button to heroScript.Click, which pushes the character upward.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClickScript : MonoBehaviour {

	public hero heroScript;
	
	// Use this for initialization
	void Start () {
		gameObject.GetComponent<Button>().onClick.AddListener(Click);
	}

	public void Click() {
		heroScript.Click ();	
	}
}
