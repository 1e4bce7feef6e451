/// <summary>
/// Race state shared by GameController and carcollision; GameController.Start resets it for each level.
/// </summary>
public class Constants
{
	public static bool isGameOver;
	public static bool isGamePaused;
	public static bool IsLevelCompleted;
}
