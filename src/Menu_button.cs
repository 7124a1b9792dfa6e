using UnityEngine;

/// <summary>
/// Toggles the options panel and records its state in IsMenuOpen: 1 when opened, 0 when closed.
/// Menu also writes 0 when it closes itself.
/// </summary>
public class Menu_button : MonoBehaviour {
	
	public GameObject Menu;
	public AudioSource auSource;
	public AudioClip openSound;
	public AudioClip closeSound;

	public void ActivateMenu() 
	{
		// If the menu is currently set to visible we should disable it, otherwise enable it.
		if (Menu.activeSelf) 
		{	
			// We are hiding the menu, so save that it is closed in prefs.
			PlayerPrefs.SetInt("IsMenuOpen", 0);

			// Close menu sound should be played.
			auSource.PlayOneShot(closeSound, 1.0f);
			Menu.SetActive(false);
		} 
		else 
		{
			// We are making the menu visible, so save that it is open in prefs.
			PlayerPrefs.SetInt("IsMenuOpen", 1);

			// Open menu sound should be played.
			auSource.PlayOneShot(openSound, 1.0f);
			Menu.SetActive(true);
		}
	}
}
