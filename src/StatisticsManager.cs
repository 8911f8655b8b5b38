/*
 * Lazily created singleton that sends named events to Flurry, optionally with one integer
 * parameter. Any exception from logging is swallowed.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using KHD;

public class StatisticsManager
{
	private static StatisticsManager g_instance;

	public StatisticsManager ()
	{
	}

	public static StatisticsManager GetInstance()
	{
		if (g_instance == null)
			g_instance = new StatisticsManager();
		return g_instance;
	}	
	
	/// <summary>
	/// E.g. Report("x", 5) logs event "x" with parameter "value" = "5".
	/// </summary>
	public void Report(string event_name, int value)
	{
		try 
		{
			SingletonCrossSceneAutoCreate<FlurryAnalytics>.Instance.LogEventWithParameters(event_name, new Dictionary<string, string>() {
				{"value", value.ToString()}
			});
		} catch (Exception) {

		}
	}

	public void Report(string event_name)
	{
		try 
		{
			SingletonCrossSceneAutoCreate<FlurryAnalytics>.Instance.LogEvent(event_name);
		} catch (Exception) {

		}
	}
}
