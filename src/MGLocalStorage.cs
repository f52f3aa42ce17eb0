using UnityEngine;

/// <summary>
/// The game's saved values.
/// </summary>
public class MGLocalStorage
{
	public static int getInt(string key, int defaultValue)
	{
		return PlayerPrefs.GetInt(key,defaultValue);
	}

	public static void setInt(string key, int value)
	{
		PlayerPrefs.SetInt(key,value);
	}

	public static string getString(string key, string defaultValue)
	{
		return PlayerPrefs.GetString(key,defaultValue);
	}

	public static void setString(string key, string value)
	{
		PlayerPrefs.SetString(key,value);
	}
}
