using System;
using UnityEngine;

/// <summary>
/// Opens screens, remembers the one before for back, and hands released taps to the shown screen.
/// </summary>
public class MGMenuSystem : MonoBehaviour
{
	public static MGMenuSystem instance;
	public MGUIScreen currentScreen;
	Type _backScreen;
	string _backParam;

	void Awake()
	{
		instance = this;
	}

	public void openUIScreen<T>(string param) where T : MGUIScreen
	{
		openUIScreen(typeof(T), param);
	}

	public void openUIScreen(Type screenType, string param)
	{
		Debug.Log("MGMenuSystem: open "+screenType.Name+" "+param);
		if(currentScreen!=null)
		{
			_backScreen = currentScreen.GetType();
			_backParam = currentScreen.param;
			Destroy(currentScreen.gameObject);
		}
		GameObject screenObj = new GameObject(screenType.Name);
		screenObj.transform.parent = transform;
		currentScreen = (MGUIScreen)screenObj.AddComponent(screenType);
		currentScreen.param = param;
		currentScreen.init();
	}

	public void goBack()
	{
		openUIScreen(_backScreen,_backParam);
	}

	void Update()
	{
		if(Input.GetMouseButtonUp(0) && currentScreen!=null)
			currentScreen.handleUp(0,Input.mousePosition-new Vector3(Screen.width/2f,Screen.height/2f,0));
	}
}
