using DarkTonic.MasterAudio;

/// <summary>
/// Background music and the mute switches; the sound goes out through MasterAudio.
/// </summary>
public class AudioManager
{
	public static readonly AudioManager Instance = new AudioManager();

	public bool isMute;

	public bool isMuteBGM;

	public string bgmName;

	public string clubBgmName;

	public void Mute(bool mute)
	{
		isMute = mute;
	}

	public void MuteBGM(bool mute)
	{
		isMuteBGM = mute;
	}

	public void PlayBgm(string name)
	{
		bgmName = name;
		if (!isMuteBGM)
		{
			MasterAudio.PlaySound(name);
		}
	}

	/// <summary>
	/// The music now playing becomes the club's music.
	/// </summary>
	public void SetClubBgmName()
	{
		clubBgmName = bgmName;
	}
}
