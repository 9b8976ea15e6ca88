/*
 * Times the Loading scene: no ad call within 1.9 s, banner 1 then an interstitial by 2.1 s, still
 * Loading at 6.9 s and MainMenu by 7.1 s.
 */
using Xunit;

public class LoadingTests : Play {
	[Fact]
	public void LoadingShowsAdsThenOpensTheMainMenu ()
	{
		Assert.StartsWith ("Loading\n", engine.Run ("wait 1.9"));
		Assert.DoesNotContain ("ADManager", log.ToString ());
		engine.Run ("wait 0.2");
		Assert.Contains ("ADManager.ShowBanner 1\nADManager.ShowInterstitial\n", log.ToString ());
		Assert.StartsWith ("Loading\n", engine.Run ("wait 4.8"));
		Assert.StartsWith ("MainMenu\n  Click\n  Menu\n  buttons\n", engine.Run ("wait 0.2"));
	}
}
