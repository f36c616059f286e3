/*
 * Static wrapper that forwards a level index to Application.LoadLevel unchanged.
 */
using UnityEngine;

public class LevelLoader {

	public static void LoadLevel(int level)
	{
		Application.LoadLevel(level);
	}
}
