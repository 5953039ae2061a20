using UnityEngine;

/// <summary>
/// Base of every screen; state tells MenuManager which game state the screen shows.
/// </summary>
public class BaseMenu : MonoBehaviour {

	public GameManager.GameState state;
}
