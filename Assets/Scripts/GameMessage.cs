/*
 * A game-play menu with no behaviour beyond what GamePlayMenus gives it.
 */
using UnityEngine;

public class GameMessage : GamePlayMenus
{

	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
}
