using DarkTonic.MasterAudio;
using UnityEngine;

public class AudioControl
{
	private static AudioControl instance;

	public static AudioControl Instance()
	{
		if (instance == null)
		{
			instance = new AudioControl();
		}
		return instance;
	}

	/// <summary>
	/// Plays a sound effect while the saved "sound" switch is on.
	/// </summary>
	public void PlaySfx(string name)
	{
		if (PlayerPrefs.GetInt("sound", 1) == 1)
		{
			MasterAudio.PlaySound(name);
		}
	}
}
