using UnityEngine;

public class MGTime
{
	public static float deltaTime { get { return Time.deltaTime; } }
}
