using DarkTonic.MasterAudio;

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
	/// Plays a sound effect while the settings' sound is on.
	/// </summary>
	public void PlaySfx(string name)
	{
		if (!AudioManager.Instance.isMute)
		{
			MasterAudio.PlaySound(name);
		}
	}
}
