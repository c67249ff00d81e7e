/*
 * Error code and description parsed from a failed native callback message.
 */
using UnityEngine;

public class OSX_Error  {

	public int code;
	public string description;
}
