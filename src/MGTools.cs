using UnityEngine;

public class MGTools
{
	public static void recursiveLayerChange(Transform root, string layerName)
	{
		root.gameObject.layer = LayerMask.NameToLayer(layerName);
		foreach(Transform child in root)
			recursiveLayerChange(child, layerName);
	}
}
