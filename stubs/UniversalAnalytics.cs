// Stand-in for the Universal Analytics plug-in: it prints each hit it would send.
public static class UniversalAnalytics
{
	public static void LogEvent (string category, string action, string label, long value)
	{
		System.Console.WriteLine ("analytics event " + category + " / " + action + " / " + label + " / " + value);
	}

	public static void LogScreenView (string name)
	{
		System.Console.WriteLine ("analytics screen " + name);
	}
}
