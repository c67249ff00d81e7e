/*
 * Keeps the object carrying this component alive across scene loads.
 */
using UnityEngine;

public class dontdestroyonload : MonoBehaviour {
    void Awake() {
        DontDestroyOnLoad(transform.gameObject);
    }
}
