using DarkTonic.MasterAudio;

/// <summary>
/// Background music and the mute switches; the sound goes out through MasterAudio. The switches
/// are the saved settings' sound (hasVoice) and music (hasMusic), 1 for on.
/// </summary>
public class AudioManager
{
	public static readonly AudioManager Instance = new AudioManager();

	public bool isMute
	{
		get { return Cfg.I.GetInt("hasVoice") != 1; }
	}

	public bool isMuteBGM
	{
		get { return Cfg.I.GetInt("hasMusic") != 1; }
	}

	public string bgmName;

	public string clubBgmName;

	public void Mute(bool mute)
	{
		Cfg.I.SetInt("hasVoice", mute ? 0 : 1);
	}

	public void MuteBGM(bool mute)
	{
		Cfg.I.SetInt("hasMusic", mute ? 0 : 1);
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
