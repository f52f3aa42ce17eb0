using UnityEngine;

/// <summary>
/// A tap handler set on a screen object, and what the handler gets when it is called.
/// </summary>
public class MGUIInteraction
{
	public enum interactionPhase { all }
	public delegate void interactionHandler(MGUIInteraction uii);

	public int tID;
	public Vector3 position;
	public MGBaseObject obj;
	public interactionHandler handler;
	public interactionPhase phase;
	public float hitScale;
}
