/*
 * Holds a level's number, time, required magic and lock; ShallowCopy takes those four fields from
 * another Level.
 */
using UnityEngine;

public class Level : MonoBehaviour
{
	public int number;
	public int time;
	public int magicRequired;
	public bool isLocked;

	public void ShallowCopy (Level level)
	{
		number = level.number;
		time = level.time;
		magicRequired = level.magicRequired;
		isLocked = level.isLocked;
	}
}
