/*
 * User-info load result: a failure keeps only the requested player id and a success keeps only the
 * loaded template, so the other property stays null.
 */
using UnityEngine;

public class OSX_UserInfoLoadResult : OSX_Result {
	
	private string _playerId;
	private OSXGameCenterPlayerTemplate _tpl;

	public OSX_UserInfoLoadResult(string id) :base(false) {
		_playerId = id;
	}

	public OSX_UserInfoLoadResult(OSXGameCenterPlayerTemplate tpl) :base(true) {
		_tpl = tpl;
	}


	public string playerId {
		get {
			return _playerId;
		}
	}

	public OSXGameCenterPlayerTemplate playerTemplate {
		get {
			return _tpl;
		}
	}
}
