/*
 * Formats a count of seconds as HH:MM:SS, or, from one day up, as ">" plus the day count and a
 * translated suffix.
 */
using UnityEngine;

public class ReadableTime {
    public static string SecondesToReadableTime(float sec)
    {
		if (sec<=0) return "00:00:00";
        var days = Mathf.Floor(sec / 86400.0f);
        	sec -= days * 86400;
        
        var hours = Mathf.Floor(sec / 3600.0f);
       	sec -= hours * 3600;
        
        var minutes = Mathf.Floor(sec / 60);
       	// Example: 3725.7 gives 1 hour, 2 minutes and 5 seconds, "01:02:05". Zero or less has
       	// already returned "00:00:00".
       	sec = Mathf.Floor(sec - minutes * 60);
	
		string hms;
		if (days ==0)
			hms = string.Format("{0:00}:{1:00}:{2:00}", (int)hours, (int)minutes, (int)sec);
		else
			hms = ">"+days+" "+(i18n.GetInstance().getTranslation("JOUR_S"));
		
        return hms;
    }
}
