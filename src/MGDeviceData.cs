using System;
using UnityEngine;

public class MGDeviceData
{
	// A tablet's screen is squarer than a phone's.
	public static bool isTablet
	{
		get { return Math.Max(Screen.width,Screen.height) < 1.5f*Math.Min(Screen.width,Screen.height); }
	}
}
