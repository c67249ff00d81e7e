/*
 * Holds one timed tap prompt parsed from "x,y,delay,duration" text, with a tapped flag that starts
 * false.
 */
using UnityEngine;

public class QTE {
	public float _X;
	public float _Y;
	public float _DELAY;
	public float _DURATION;

	public bool tapped;

	public QTE(string c)
	{



		// Needs four comma-separated numbers, parsed in the current culture. Fewer values throw,
		// and extra ones are ignored.
		string[] split=c.Split(","[0]);
		_X = float.Parse (split [0]);
		_Y = float.Parse (split [1]);
		_DELAY = float.Parse (split [2]);
		_DURATION = float.Parse (split [3]);

		tapped = false;
	}
}
