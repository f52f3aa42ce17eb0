using UnityEngine;

public class GE_PlayerCar : MGBaseObject
{
	public GameObject w_model_fl_parent;
	public GameObject w_model_rl;
	public GameObject colliderObj;
	public bool isInUI;
	public bool spinWheels;
	public bool showSmokeInMainMenu;
	public string carDisplayName;

	public void MenuSpinWheels()
	{
		if(!spinWheels)
			return;
		spinWheel(w_model_rl.transform);
		foreach(Transform wheel in w_model_fl_parent.transform)
			spinWheel(wheel);
	}

	void spinWheel(Transform wheel)
	{
		wheel.localEulerAngles = wheel.localEulerAngles+new Vector3(720*MGTime.deltaTime,0,0);
	}
}
