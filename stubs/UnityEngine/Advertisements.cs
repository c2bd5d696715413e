// Stand-in for the Unity Ads service, which is not on these machines: no video plays; Show reports
// the result the host has set for the next video, Finished unless it set another.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool allowPrecache;

		// Set by the host for the next video.
		public static ShowResult result = ShowResult.Finished;

		private static bool ready;

		public static bool isSupported => true;

		public static void Initialize(string appId, bool testMode)
		{
			ready = true;
		}

		public static bool isReady(string zoneId) => ready;

		public static void Show(string zoneId, ShowOptions options)
		{
			var shown = result;
			result = ShowResult.Finished;
			Debug.Log("Unity Ads: video " + shown);
			options.resultCallback(shown);
		}
	}

	public class ShowOptions
	{
		public bool pause;

		public Action<ShowResult> resultCallback;
	}

	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished,
	}
}
