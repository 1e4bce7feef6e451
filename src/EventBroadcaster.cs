using UnityEngine;

/// <summary>
/// Sits on the object named Broadcaster. carcollision sends it LevelEnd and GameOver, and it raises
/// the matching static event for GameController.
/// </summary>
public class EventBroadcaster : MonoBehaviour
{
	public static event System.Action LevelEndMsg;
	public static event System.Action GameOverMsg;

	void LevelEnd()
	{
		if (LevelEndMsg != null)
			LevelEndMsg();
	}
	void GameOver()
	{
		if (GameOverMsg != null)
			GameOverMsg();
	}
}
