using UnityEngine;

/// <summary>
/// A panel of the menu; state is the game state it shows.
/// </summary>
public class BaseMenu : MonoBehaviour
{
	public GameManager.GameState state;
}
