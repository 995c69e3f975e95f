using DarkTonic.MasterAudio;
using FenvoVan.ConfigHub;

public class AudioControl
{
	public static AudioControl Instance()
	{
		return Singleton<AudioControl>.GetInstance();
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
