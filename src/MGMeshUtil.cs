using UnityEngine;

public class MGMeshUtil
{
	public static void setMeshColor(MGBaseObject obj, Color colour, bool recursive)
	{
		obj.color = colour;
		if(recursive)
			foreach(Transform child in obj.transform)
			{
				MGBaseObject childObj = child.GetComponent<MGBaseObject>();
				if(childObj != null)
					setMeshColor(childObj, colour, true);
			}
	}
}
