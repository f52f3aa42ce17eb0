/// <summary>
/// The values the game's server sent, as they are kept in local storage.
/// </summary>
public class MGServerData
{
	public static MGServerData instance = new MGServerData();

	public string getString(string key, string defaultValue)
	{
		return MGLocalStorage.getString(key,defaultValue);
	}
}
