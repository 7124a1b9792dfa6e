using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;

public class Load_prefs : MonoBehaviour {

	private float fxVolume;
	private float musicVolume;

	public AudioMixer fxMixer;
	public AudioMixer musicMixer;

	/// <summary>
	/// Applies the saved volumes when the scene starts. A key that was never saved reads as 0,
	/// which leaves the mixer at 0 dB.
	/// </summary>
	void Start () 
	{		
		// We load the prefs and set the volumes.
		fxVolume = PlayerPrefs.GetFloat("PlayerPrefsFxVolume");
		musicVolume = PlayerPrefs.GetFloat("PlayerPrefsMusicVolume");
		SetMusicVolume(musicVolume);
		SetFxVolume(fxVolume);
	}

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
