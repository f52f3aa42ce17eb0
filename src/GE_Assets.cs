using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's loaded cars, prefabs, colours and fonts. Art is missing: each car is a blank
/// placeholder made in code with the parts GE_PlayerCar names.
/// </summary>
public class GE_Assets : MonoBehaviour
{
	public static GE_Assets instance;
	public Dictionary<string,GE_PlayerCar> loadedCars = new Dictionary<string,GE_PlayerCar>();
	public List<GE_PlayerCar> loadedCarsList = new List<GE_PlayerCar>();
	public Transform defaultCar;
	public Transform uiSmokeParticles;
	public Transform carCam;
	public Color color_UI_beige = new Color(0.93f,0.87f,0.75f);
	public Color color_UI_darkGrey = new Color(0.2f,0.2f,0.2f);
	public Font font_DINAlternateBold = new Font("DINAlternate-Bold");
	public Font font_robotoCondensedBI = new Font("RobotoCondensed-BoldItalic");

	void Awake()
	{
		instance = this;
		MGTextField.defaultFont = font_robotoCondensedBI;
		defaultCar = makeCar(Data.Cars[0]).transform;
		uiSmokeParticles = addPart(transform,"uiSmokeParticles").transform;
		carCam = addPart(transform,"carCam").transform;
		carCam.gameObject.AddComponent<Camera>();
	}

	public void LoadCars(bool async, List<string> carIDs, bool unloadOthers, string onLoaded)
	{
		foreach(DataTypes.Cars row in Data.Cars)
		{
			if(carIDs.Contains(row.DataID) && !loadedCars.ContainsKey(row.DataID))
			{
				Debug.Log("GE_Assets: loaded car "+row.DataID);
				loadedCars[row.DataID] = makeCar(row);
				loadedCarsList.Add(loadedCars[row.DataID]);
			}
		}
	}

	GE_PlayerCar makeCar(DataTypes.Cars row)
	{
		GE_PlayerCar car = addPart(transform,row.DataID).AddComponent<GE_PlayerCar>();
		car.gameObject.AddComponent<GE_InvisCollider>();
		car.carDisplayName = row.displayName;
		car.showSmokeInMainMenu = true;
		car.w_model_fl_parent = addPart(car.transform,"w_model_fl_parent");
		addPart(car.w_model_fl_parent.transform,"w_model_fl");
		car.w_model_rl = addPart(car.transform,"w_model_rl");
		car.colliderObj = addPart(car.transform,"collider");
		return car;
	}

	GameObject addPart(Transform parent, string name)
	{
		GameObject part = new GameObject(name);
		part.transform.parent = parent;
		return part;
	}
}
