using System.Collections.Generic;

/// <summary>
/// The game's data tables; the first car is the starter car.
/// </summary>
public class Data
{
	public class CarTable : List<DataTypes.Cars>
	{
		public DataTypes.Cars PewDiePie { get { return Find(car => car.DataID=="car_pewdiepie"); } }
	}

	public static CarTable Cars = new CarTable {
		new DataTypes.Cars { id = 0, DataID = "car_starter", displayName = "Starter" },
		new DataTypes.Cars { id = 1, DataID = "car_coupe", displayName = "Coupe" },
		new DataTypes.Cars { id = 2, DataID = "car_pewdiepie", displayName = "PewDiePie", unlocksYouTuber = true, specialUnlockID = "didUnlockPewDiePie" },
	};
}
