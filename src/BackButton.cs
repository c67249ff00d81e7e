/**
*
* Class Taking care of all back behavior
* Since one "back button persiste the entire systeme, we need to create this unique class.
* Is Global
*
* Any Class wanting to register to the back event must have a public function named BackButton().
*
*/
using UnityEngine;
using System.Collections.Generic;

public class BackButton : MonoBehaviour {
	/// <summary>
	/// Each Awake overwrites this, so the most recently woken BackButton is the one GetInstance
	/// returns.
	/// </summary>
	static BackButton Instance;

	public delegate void BackButtonCallback();

	void Awake(){
		Instance = this;
		// The list exists only after this Awake, so Register and Unregister must not be called
		// before it has run.
		List = new List<BackButtonCallback>(); 
	}

    // List will containt each function to call when back key has been pressed
    // By default the front view (ex popup) should be the first in the list.
    public List<BackButtonCallback> List;
    
    
    
	public static BackButton GetInstance(){
	    return Instance;
	} 
	
    /// <summary>
    /// Callbacks are appended, and the last one appended is called first, so the view opened most
    /// recently must register last.
    /// </summary>
    public void Register(BackButtonCallback callback) {
        Debug.Log("register "+callback);
        List.Add(callback);
    }

    /// <summary>
    /// Only the first matching delegate is removed; removing one that is not in the list changes
    /// nothing.
    /// </summary>
    public void Unregister(BackButtonCallback callback) { 
        Debug.Log("Unregister "+callback);
        List.Remove(callback); 
    }

void Update()
{

        if (Input.GetKeyDown(KeyCode.Escape))
        {

        if(List.Count > 0){
	            // Call the topview function
	            BackButtonCallback f = List[List.Count - 1];
	        	  // The callback is removed before it runs, so a Close handler that also
	        	  // unregisters itself finds nothing left to remove.
	        	  List.Remove(f);
	            f();
	             Debug.Log("escape");
	    }else{
	    	// With no view registered, the key asks for confirmation and quits only if the player
	    	// confirms.
	    	CloseApp();
	    }
        }
    }
	
	private void CloseApp() {
		Confirm.GetInstance().Display(
		  	delegate {
							Application.Quit();
				}, i18n.GetInstance().getTranslation("QUITTER_JEU"));

	}
}
