using UnityEngine;

public class MGMeshUtil
{
	public static void setMeshColor(MGBaseObject obj, Color colour, bool recursive)
	{
		obj.color = colour;
		if(recursive)
			foreach(Transform child in obj.transform)
				if(child.GetComponent<MGBaseObject>() != null)
					setMeshColor(child.GetComponent<MGBaseObject>(), colour, true);
	}
}
