using UnityEngine;

public class AndroidBugFixes : MonoBehaviour {
	// Use this for initialization
	void Awake () {
	}
}
