/*
 * Stand-in for the Unity Ads service (UnityEngine.Advertisements); it is not that service. No
 * network and no ads: Initialize makes it ready, and Show writes the placement it would show and
 * reports the ad as watched to the end.
 */
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static bool initialized;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool IsReady()
		{
			return initialized;
		}

		public static bool IsReady(string placementId)
		{
			return initialized;
		}

		public static void Show()
		{
			Show("video", null);
		}

		public static void Show(string placementId, ShowOptions options)
		{
			Console.WriteLine("ad: " + placementId);
			if (options != null && options.resultCallback != null)
			{
				options.resultCallback(ShowResult.Finished);
			}
		}
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}
}
