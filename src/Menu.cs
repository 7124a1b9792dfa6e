using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Slider values go straight to the mixers, so both sliders work in decibels. The level is muted at
/// -40 or below, the same rule Load_prefs uses.
/// </summary>
public class Menu : MonoBehaviour {

	// We need several UI objects as options for the player.
	public Slider volumeSlider;
	public Slider musicSlider;
	public Button backButton;
	public Button exitButton;
	public Button creditsButton;
	public AudioSource auSource;
	public AudioMixer fxMixer;
	public AudioMixer musicMixer;
	public AudioClip openClip;
	public AudioClip closeClip;
	public AudioClip exitClip;
	public AudioClip testClip;
	private string lastScene;

	public float fxVolume = 0.5f;
	public float musicVolume = 0.5f;

	void Start () 
	{		
		// Take the prefs volume settings and set the sliders accordingly.
		fxVolume = PlayerPrefs.GetFloat("PlayerPrefsFxVolume");
		musicVolume = PlayerPrefs.GetFloat("PlayerPrefsMusicVolume");
		// A key that was never saved reads as 0, so a fresh install starts both sliders at 0
		// unless their range clamps it.
		volumeSlider.value = fxVolume;
		musicSlider.value = musicVolume;

		// Looks for a mouse click in the back/credits/exit buttons.
		backButton.onClick.AddListener(GoBack);
		creditsButton.onClick.AddListener(GoCredits);
		exitButton.onClick.AddListener(GoExit);
	}
	
	/// <summary>
	/// Hooked to the effects slider. The test clip plays on every change so the player hears the
	/// new level.
	/// </summary>
	public void fxChanged() 
	{	
		// Call the PlayOneShot() function to play a test clip when the slider is changed.
		auSource.PlayOneShot(testClip, 1.0f);

		// Set the fxVolume to the slider's value every time it's changed.
		fxVolume = volumeSlider.value;

		// Change the actual volume of the fx audio.
		SetFxVolume(fxVolume);

		// The WritePrefs() function will permanently save the sound levels.
		WritePrefs();
	}

	/// <summary>
	/// Hooked to the music slider. The new level is saved at once, as the effects level is.
	/// </summary>
	public void musicChanged() 
	{
		// Set the musicVolume to the slider's value every time it's changed.
		musicVolume = musicSlider.value;

		// Change the actual volume of the music audio.
		SetMusicVolume(musicVolume);

		// The WritePrefs() function will permanently save the sound levels.
		WritePrefs();
	}

	public void GoBack() 
	{
		// Sets the menu's visibility back to what it originally was.
		PlayerPrefs.SetInt("IsMenuOpen", 0);

		// Plays the closing sound then hides the menu.
		auSource.PlayOneShot(closeClip, 1.0f);
		// The 0.2 s delay lets the close clip start before the panel is hidden. Invoke runs on
		// scaled time, so a timeScale of 0 would hold it back.
		Invoke("ChangeSceneBack", 0.2f);
	}

	private void ChangeSceneBack()
	{
		// Sets the menu's visibility back to what it originally was and sets the menu object to not visible.
		PlayerPrefs.SetInt("IsMenuOpen", 0);
		// This only hides the panel; the scene stays loaded.
		this.gameObject.SetActive(false);
	}

	public void GoCredits() 
	{
		// Plays the open audio clip then changes scenes.
		auSource.PlayOneShot(openClip, 1.0f);
		// The same 0.2 s delay lets the open clip start before the scene changes.
		Invoke("ChangeSceneCredits", 0.2f);
	}

	private void ChangeSceneCredits()
	{
		// Before we close, we want to save the last scene into a prefs file.
		// Loads the Credits scene.
		lastScene = Application.loadedLevelName;
		PlayerPrefs.SetString("PlayerPrefsLastScene", lastScene);
		SceneManager.LoadScene("Credits");
	}

	public void GoExit() 
	{
		// Plays the exit audio clip then quits.
		auSource.PlayOneShot(exitClip, 1.0f);
		PlayerPrefs.SetInt("IsMenuOpen", 0);
		// Cleared before quitting, so the stored flag reads closed on the next run.
		Invoke("ChangeSceneExit", 0.2f);
	}

	private void ChangeSceneExit()
	{
		// Quit.
		Application.Quit();
	    Screen.fullScreen = false;
	}

	public void WritePrefs()
	{
		// Save both volume levels into the prefs.
		PlayerPrefs.SetFloat("PlayerPrefsFxVolume", fxVolume);
		PlayerPrefs.SetFloat("PlayerPrefsMusicVolume", musicVolume);
	}

	/// <summary>
	/// Same muting rule as Load_prefs, so live and saved levels reach the mixer the same way.
	/// </summary>
	private void SetFxVolume(float fxVolume) 
	{
		// If the volume is -40 or less then we'll set the volume to -80, which in this case is mute.
		if (fxVolume <= -40.0f)
		{
			fxMixer.SetFloat("fxParam", -80.0f);
		}
		else
		{
			fxMixer.SetFloat("fxParam", fxVolume);
		}
	}

	private void SetMusicVolume(float musicVolume) 
	{
		// If the volume is -40 or less then we'll set the volume to -80, which in this case is mute.
		if (musicVolume <= -40.0f)
		{
			musicMixer.SetFloat("musicParam", -80.0f);
		}
		else
		{
			musicMixer.SetFloat("musicParam", musicVolume);
		}
	}
}
