/*
 * Score-load result: the parameterless constructor marks failure with no score, and the GCScore
 * constructor marks success.
 */
using UnityEngine;

public class OSX_PlayerScoreLoadedResult : OSX_Result {
	private GCScore _score;


	public OSX_PlayerScoreLoadedResult () : base (false) {
	
	}

	public OSX_PlayerScoreLoadedResult(GCScore score): base(true) {
		_score = score;
	}


	public GCScore loadedScore {
		get {
			return _score;
		}
	}
}
