using System;
using UnityEngine;

/// <summary>
/// The running level. The driving is not in this code: the engine only holds its level.
/// </summary>
public class GE_GameEngine : MonoBehaviour
{
	public static GE_GameEngine instance;
	public LEVEL_TYPE level;

	void Awake()
	{
		instance = this;
	}

	// The level's own end screen is not in this code, so level select is shown.
	public void setGameoverUI()
	{
		Debug.Log("GE_GameEngine: level over "+level);
		Destroy(gameObject);
		MGMenuSystem.instance.openUIScreen<UI_Screen_LevelSelect>(String.Empty);
	}
}
