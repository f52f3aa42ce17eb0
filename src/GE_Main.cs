using System;
using UnityEngine;

/// <summary>
/// The start object the scene holds: adds the game's services and opens the main menu.
/// </summary>
public class GE_Main : MonoBehaviour
{
	public static GE_Main instance;
	public bool hasVisitedMainMenu;
	public string vnum = "1.0.0";
	public string[] appIDs = {"APP_ID_PLACEHOLDER","SUPERSONIC_APP_KEY_PLACEHOLDER"};
	public string[] admobInterstitialIDs = {"ADMOB_INTERSTITIAL_1","ADMOB_INTERSTITIAL_2","ADMOB_INTERSTITIAL_3"};

	void Awake()
	{
		instance = this;
		gameObject.AddComponent<GE_Assets>();
		gameObject.AddComponent<MGSoundManager>();
		gameObject.AddComponent<MGMenuSystem>();
		GE_Analytics.init(gameObject.AddComponent<GoogleAnalyticsV4>());
		gameObject.AddComponent<GE_Advertising>().init(appIDs,admobInterstitialIDs);
	}

	void Start()
	{
		MGMenuSystem.instance.openUIScreen<UI_Screen_MainMenu>(String.Empty);
	}

	public void startLevel(LEVEL_TYPE type)
	{
		GE_Analytics.LevelStart(type.ToString());
		Destroy(MGMenuSystem.instance.currentScreen.gameObject);
		new GameObject("GE_GameEngine").AddComponent<GE_GameEngine>().level = type;
	}
}
