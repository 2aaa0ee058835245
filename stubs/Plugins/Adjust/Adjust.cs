// Stand-in for the Adjust attribution plug-in (Adjust, com.adjust.sdk.AdjustUtil): the launch is
// logged, nothing is sent.
using UnityEngine;

namespace com.adjust.sdk
{
	public static class AdjustUtil
	{
		public enum AdjustEnvironment {
			Sandbox,
			Production
		}

		public enum LogLevel {
			Verbose,
			Warn
		}
	}
}

public static class Adjust
{
	public static void appDidLaunch(string appToken, com.adjust.sdk.AdjustUtil.AdjustEnvironment environment, com.adjust.sdk.AdjustUtil.LogLevel logLevel, bool eventBuffering) {
		Debug.Log("Adjust.appDidLaunch " + environment + " " + logLevel);
	}
}
