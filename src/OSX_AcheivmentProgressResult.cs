/*
 * A result that is always marked succeeded and carries the AchievementTemplate whose progress was
 * reported.
 */
using UnityEngine;

public class OSX_AcheivmentProgressResult : OSX_Result
{

	private AchievementTemplate _tpl;

	public OSX_AcheivmentProgressResult(AchievementTemplate tpl):base(true) {
		_tpl = tpl;
	}

	public AchievementTemplate info {
		get {
			return _tpl;
		}
	}


}
