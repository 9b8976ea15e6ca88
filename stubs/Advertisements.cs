// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service. No ad network is reached,
// so no placement is ever ready, unless a test loads the result that the next Show hands back.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult {
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		static ShowResult? loaded;

		// Not Unity's: for the tests alone.
		public static void Load (ShowResult result)
		{
			loaded = result;
		}

		public static bool IsReady (string placementId)
		{
			return loaded != null;
		}

		public static void Show (string placementId, ShowOptions options)
		{
			var result = loaded.Value;
			loaded = null;
			options.resultCallback (result);
		}
	}
}
