/*
 * Opens its url; the catalog popup assigns a url to each button it builds.
 */
using UnityEngine;

public class MoreAppsBtn : MonoBehaviour
{
		public string url = "http://";

		public void Open ()
		{
				Application.OpenURL (url);
		}
}
