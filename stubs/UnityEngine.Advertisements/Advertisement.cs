// Stand-in for the ad service (UnityEngine.Advertisements), not the service: no ad is shown. No ad is
// ready until the host sets nextResult, what the viewer will do with the next ad.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		/// <summary>The host's part: the outcome of the next ad shown, null while none is ready.</summary>
		public static ShowResult? nextResult;

		public static bool isInitialized { get; private set; }

		public static void Initialize (string gameId) => isInitialized = true;

		public static bool IsReady (string placementId) => isInitialized && nextResult != null;

		public static void Show (string placementId, ShowOptions options)
		{
			var result = nextResult ?? ShowResult.Failed;
			nextResult = null;
			options.resultCallback?.Invoke (result);
		}

		internal static void Reset ()
		{
			isInitialized = false;
			nextResult = null;
		}
	}
}
