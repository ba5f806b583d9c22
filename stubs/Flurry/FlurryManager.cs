// Stand-in for the Flurry analytics plug-in (FlurryManager): notes each event (Debug.Log and a list) and sends nothing.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FlurryManager : MonoBehaviour
{
	// Every logged event in order: its id and a copy of its parameters (null when none were given).
	public static readonly List<KeyValuePair<string, Hashtable>> events = new List<KeyValuePair<string, Hashtable>>();

	public static void logEvent(string eventId)
	{
		logEvent(eventId, null);
	}

	public static void logEvent(string eventId, Hashtable parameters)
	{
		Hashtable copy = parameters == null ? null : new Hashtable(parameters);
		events.Add(new KeyValuePair<string, Hashtable>(eventId, copy));
		Debug.Log("Flurry event: " + eventId + (copy == null ? string.Empty : " (" + copy.Count + " parameters)"));
	}

	public static void Reset()
	{
		events.Clear();
	}
}
