/// <summary>
/// The scene being played.
/// </summary>
public class GameData
{
	public int currentSceneIndex;
}
