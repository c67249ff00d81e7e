/*
 * Deactivates this game object after the given number of whole seconds by waiting in a coroutine.
 */
using UnityEngine;
using System.Collections;

public class Desactivate : MonoBehaviour { 

	public void DesactivateAfter(int sec){
		StartCoroutine(	_DesactivateAfter(sec) );
	}
		
	
	IEnumerator _DesactivateAfter(int sec){
		yield return new WaitForSeconds(sec);

		this.gameObject.SetActive(false);
		
	}
}
