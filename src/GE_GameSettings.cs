using System.Linq;

/// <summary>
/// The player's settings and progress, kept in local storage.
/// </summary>
public class GE_GameSettings
{
	public static string tutorialVideoURL = "www.studio.example/tutorial";

	public static string mostUsedCarID
	{
		get { return MGLocalStorage.getString("mostUsedCarID",Data.Cars[0].DataID); }
	}

	public static string selectedCar
	{
		get { return MGLocalStorage.getString("selectedCar",""); }
	}

	public static bool hasPlayedTutorial
	{
		get { return MGLocalStorage.getInt("hasPlayedTutorial",0)>0; }
	}

	public static int numCarsOwned
	{
		get { return Data.Cars.Count(car => isCarOwned(car.DataID)); }
	}

	public static void addCoins(int amount)
	{
		MGLocalStorage.setInt("coins",MGLocalStorage.getInt("coins",0)+amount);
	}

	public static void unlockCar(string carID)
	{
		MGLocalStorage.setInt("carOwned_"+carID,1);
	}

	public static bool isCarOwned(string carID)
	{
		return MGLocalStorage.getInt("carOwned_"+carID,0)>0;
	}
}
