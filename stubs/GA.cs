// Stand-in for the GameAnalytics service: design events are logged and kept in a list a run or a
// test can read; nothing is sent.
using System.Collections.Generic;
using UnityEngine;

public static class GA
{
	public static List<string> events = new List<string>();

	public static class API
	{
		public static class Design
		{
			public static void NewEvent(string eventName)
			{
				Debug.Log("GA design event " + eventName);
				events.Add(eventName);
			}
		}
	}
}
