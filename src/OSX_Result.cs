/*
 * Base platform result: a success flag fixed at construction, IsFailed as its negation, and an
 * optional error that callers fill in.
 */
using UnityEngine;

public class OSX_Result 
{
	protected bool _IsSucceeded = true;
	public OSX_Error error;


	public OSX_Result(bool IsResultSucceeded) {
		_IsSucceeded = IsResultSucceeded;
	}
	
	
	
	public bool IsSucceeded  {
		get {
			return _IsSucceeded;
		}
	}
	
	
	
	
	public bool IsFailed  {
		get {
			return !_IsSucceeded;
		}
	}
}
