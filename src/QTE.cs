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



		// Needs four comma-separated numbers with a dot for decimals, whatever the device's
		// culture. Fewer values throw, and extra ones are ignored.
		string[] split=c.Split(","[0]);
		_X = float.Parse (split [0], System.Globalization.CultureInfo.InvariantCulture);
		_Y = float.Parse (split [1], System.Globalization.CultureInfo.InvariantCulture);
		_DELAY = float.Parse (split [2], System.Globalization.CultureInfo.InvariantCulture);
		_DURATION = float.Parse (split [3], System.Globalization.CultureInfo.InvariantCulture);

		tapped = false;
	}
}
