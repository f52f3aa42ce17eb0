using System;
using UnityEngine;

/// <summary>
/// A screen object: position, scale and z rotation in UI units, and its unscaled size.
/// </summary>
public class MGBaseObject : MonoBehaviour
{
	public float baseW, baseH;
	public Color color = Color.white;

	public float x { get { return transform.position.x; } set { transform.position = new Vector3(value, y, z); } }
	public float y { get { return transform.position.y; } set { transform.position = new Vector3(x, value, z); } }
	public float z { get { return transform.position.z; } set { transform.position = new Vector3(x, y, value); } }
	public float lx { get { return transform.localPosition.x; } set { transform.localPosition = new Vector3(value, ly, transform.localPosition.z); } }
	public float ly { get { return transform.localPosition.y; } set { transform.localPosition = new Vector3(lx, value, transform.localPosition.z); } }
	public float sx { get { return transform.localScale.x; } set { transform.localScale = new Vector3(value, sy, transform.localScale.z); } }
	public float sy { get { return transform.localScale.y; } set { transform.localScale = new Vector3(sx, value, transform.localScale.z); } }
	public float s { get { return sx; } set { transform.localScale = new Vector3(value, value, transform.localScale.z); } }

	public float rz
	{
		get { return MathLib.degreesToRadians(transform.localEulerAngles.z); }
		set { transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, value/MathLib.degreesToRadians(1)); }
	}

	public float w { get { return baseW*sx; } }
	public float w2 { get { return w/2; } }
	public float h2 { get { return baseH*sy/2; } }
}
