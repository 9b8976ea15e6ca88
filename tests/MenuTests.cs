/*
 * Checks MainMenu's buttons: play opens Store-Guns, exited or Escape swaps buttons for exitPanel,
 * no swaps back, yes quits, and more and rate each open a store page.
 */
using Xunit;

public class MenuTests : Play {
	[Fact]
	public void PlayOpensTheStore ()
	{
		Open ("MainMenu");
		Assert.StartsWith ("Store-Guns\n", engine.Run ("play"));
	}

	[Theory]
	[InlineData ("exited")]
	[InlineData ("key Escape")]
	public void ExitAsksFirstThenQuits (string command)
	{
		Open ("MainMenu");
		engine.Run (command);
		Assert.True (Shown ("exitPanel"));
		Assert.False (Shown ("buttons"));
		engine.Run ("no");
		Assert.False (Shown ("exitPanel"));
		Assert.True (Shown ("buttons"));
		Assert.DoesNotContain ("Quit", log.ToString ());
		engine.Run ("yes");
		// Application.Quit logs Quit before raising quitting, so the log's last line shows that
		// yes quit.
		Assert.EndsWith ("Quit\n", log.ToString ());
	}

	[Fact]
	public void MoreAndRateOpenTheStorePages ()
	{
		Open ("MainMenu");
		engine.Run ("more");
		engine.Run ("rate");
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio\n", log.ToString ());
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.example.combat\n", log.ToString ());
	}
}
