/// <summary>
/// Music from outside the game, such as an ad's.
/// </summary>
public static class AudioHelper
{
	public static bool isOtherBackMusicPlaying;

	/// <summary>
	/// Stops the other music; with playOwn the game's own music plays again.
	/// </summary>
	public static void StopOtherBackMusic(bool playOwn)
	{
		isOtherBackMusicPlaying = false;
		if (playOwn && AudioManager.Instance.bgmName != null)
		{
			AudioManager.Instance.PlayBgm(AudioManager.Instance.bgmName);
		}
	}
}
