/*
 * Applies a sorting layer chosen in the inspector to a renderer and all its descendants whenever
 * layerName changes.
 */
using UnityEngine;


public class LayerSorting : MonoBehaviour 
{
	public string layerName;
	public int layerDepth;
	/// <summary>
	/// Starts as a value that differs from a normal layer name, so the first Update applies the
	/// layer.
	/// </summary>
	private string oldLayerName = "old";
	
	void Update () {

		if ((layerName!=string.Empty)&&(oldLayerName!=layerName)) {
			oldLayerName = layerName;
			Debug.LogWarning("changerlayer");
			ChangeLayer (gameObject, layerName, layerDepth);
		}
	}
	

	/// <summary>
	/// Descendants get only the sorting layer name; the sorting order depth is set on the root
	/// renderer alone.
	/// </summary>
	public static void ChangeLayer(GameObject go, string name, int depth) {
		// recursively change all children
		ChangeLayersRecursively(go.transform, name);

		// handle self
		if(go.GetComponent<Renderer>() != null) {
			go.GetComponent<Renderer>().sortingLayerName = name;
			go.GetComponent<Renderer>().sortingOrder = depth;
		}
	}
	
	private static void ChangeLayersRecursively(Transform trans, string name) {
		foreach (Transform child in trans) {
			if (child.GetComponent<Renderer>() != null) {
				child.GetComponent<Renderer>().sortingLayerName = name;
			}
			ChangeLayersRecursively(child, name);
		}
	}
}
