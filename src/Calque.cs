/*
 * Instantiates a Resources prefab as a child of root, placed at x and y relative to root and
 * pushed back in z by depth, then sets its sorting layer and adds an FX component. Character
 * ("CH") layers are lowered, and a "_zoom" or "_dezoom" suffix on the name picks a scale and an
 * offset. A missing blurred background falls back to the sharp one, and any other missing prefab
 * falls back to "empty".
 */
using UnityEngine;

public class Calque : MonoBehaviour {
	public static GameObject AddCalque(GameObject root,string ressource,string layer,float x,float y,int depth){

		float dy=0f;
		

	 	bool zoom=false;
		bool dezoom=false;
		if(layer=="CH"){
			dy=-2.5f;

			// For example, "hero_zoom" loads "hero", scaled 1.5 times and lowered 6 units instead
			// of 2.5; Replace strips every occurrence of the suffix, not only the last one.
			if(ressource.EndsWith("_zoom")){
				dy=-6f;
				zoom=true;
				ressource=ressource.Replace("_zoom",string.Empty);
			}
			if(ressource.EndsWith("_dezoom")){
				dy=-1f;
				dezoom=true;
				ressource=ressource.Replace("_dezoom",string.Empty);
			}
			
		}

	 
		GameObject cr = Resources.Load(ressource,typeof(GameObject)) as GameObject;

		if(cr== null)  
		{
			 
			//BG_flou
			if(layer=="BG" && ressource.Contains("_flou")){
				ressource=ressource.Replace("_flou",string.Empty);
				 cr = Resources.Load(ressource,typeof(GameObject)) as GameObject;
			}

			if(cr== null)  
			{
				cr = Resources.Load("empty",typeof(GameObject)) as GameObject;
				Debug.LogError(ressource+" doesn't exist - Fallback Empty");
			}

		}


		 
		GameObject g = (GameObject)Instantiate(cr);
		
		 
		if(zoom){
			g.transform.localScale=new Vector3(1.5f,1.5f,1f);
	    }else if(dezoom){
			g.transform.localScale=new Vector3(0.7f,0.7f,1f);
	    }
		
		 


		// Depth adds 20 units of z per level, so depth 2 sits 40 units behind root, plus the
		// prefab's own z.
		g.transform.position = new Vector3(x+root.transform.position.x,y+root.transform.position.y+dy,root.transform.position.z+(depth*20)+g.transform.position.z);
		
		LayerSorting.ChangeLayer(g,layer,depth); 
		
		g.transform.parent = root.transform;

		g.AddComponent<FX>();

		return g;

	}
}
