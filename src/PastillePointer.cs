/*
 * Publishes its pastille array through a static accessor; the last instance to wake is the one
 * returned.
 */
using UnityEngine;


public class PastillePointer : MonoBehaviour
{
	public GameObject[] pastille;
	
	private static PastillePointer instance;
	
	void Awake()
	{
		instance = this;
		
	}
	
	public static PastillePointer GetInstance()
	{
		return instance;		
	}
}
