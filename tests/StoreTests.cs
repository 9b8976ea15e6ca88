/*
 * Drives the Store-Guns scene and its CarSelection script. Each visit starts on slot one, and a
 * weapon's PlayerPrefs flag shows it locked or unlocked. A purchase needs TotalScore of at least
 * the price and takes that much, an owned weapon is not charged again, and the rewarded video pays
 * only when finished. Popups close after two seconds or on backToPop.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class StoreTests : Play {
	static void AssertShown (bool shown, params string[] names)
	{
		foreach (var name in names)
			Assert.True (Shown (name) == shown, name);
	}

	[Fact]
	public void EachVisitStartsOnSlotOne ()
	{
		PlayerPrefs.SetInt ("TotalScore", 1200);
		Open ("Store-Guns");
		engine.Run ("m4");
		engine.Run ("back");
		engine.Run ("play");
		// Open does not clear statics, so Counter reading 1 after m4 was picked shows that the new
		// visit set it back.
		Assert.Equal (1, CarSelection.Counter);
		AssertShown (true, "car1Details", "unlockd", "btnNext");
		AssertShown (false, "car3Details", "locked", "buy");
		Assert.Equal ("1200", Text ("TotalCoins"));
	}

	[Theory]
	[InlineData (0)]
	[InlineData (1)]
	public void AWeaponShowsLockedUntilItsFlagIsOne (int flag)
	{
		PlayerPrefs.SetInt ("mp5", flag);
		Open ("Store-Guns");
		engine.Run ("mp5");
		AssertShown (true, "car2Details");
		AssertShown (false, "car1Details");
		AssertShown (flag == 0, "locked", "buy");
		AssertShown (flag == 1, "unlockd", "btnNext");
	}

	[Theory]
	[InlineData ("mp5", 2000)]
	[InlineData ("m4", 2500)]
	[InlineData ("pistol", 1000)]
	[InlineData ("sniper", 4000)]
	[InlineData ("shotgun", 3500)]
	public void AWeaponSellsForItsPriceAndNoLess (string weapon, int price)
	{
		PlayerPrefs.SetInt ("TotalScore", price - 1);
		Open ("Store-Guns");
		engine.Run (weapon);
		engine.Run ("btn_buy");
		Assert.Equal (price - 1, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal (0, PlayerPrefs.GetInt (weapon));
		// One coin short pays and unlocks nothing. Counting btn_buy's own frame, the popup shows
		// for 39 frames and is gone on the 40th, two seconds on.
		engine.Run ("wait 1.9");
		AssertShown (true, "unAableToPurchase", "locked");
		engine.Run ("wait 0.05");
		AssertShown (false, "unAableToPurchase");

		PlayerPrefs.SetInt ("TotalScore", price);
		engine.Run ("btn_buy");
		Assert.Equal (0, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal (1, PlayerPrefs.GetInt (weapon));
		AssertShown (true, "purchasesccessfully", "unlockd");
		engine.Run ("wait 2");
		AssertShown (false, "purchasesccessfully", "buy");
	}

	[Fact]
	public void WhatIsOwnedIsNotSoldAgain ()
	{
		PlayerPrefs.SetInt ("TotalScore", 5000);
		PlayerPrefs.SetInt ("sniper", 1);
		Open ("Store-Guns");
		engine.Run ("sniper");
		engine.Run ("btn_buy");
		Assert.Equal (5000, PlayerPrefs.GetInt ("TotalScore"));
		AssertShown (false, "purchasesccessfully", "unAableToPurchase");
	}

	[Fact]
	public void OfflineTheRewardedVideoShowsNoInternet ()
	{
		// Play's constructor does not reset internetReachability, which starts from the machine's
		// network state, so each video test sets it.
		Application.internetReachability = NetworkReachability.NotReachable;
		Open ("Store-Guns");
		engine.Run ("RewardedAd");
		engine.Run ("wait 1.9");
		AssertShown (true, "interNotAvailable");
		engine.Run ("wait 0.05");
		AssertShown (false, "interNotAvailable");
	}

	[Theory]
	[InlineData (null, 1000, null)]
	[InlineData (ShowResult.Finished, 1300, null)]
	[InlineData (ShowResult.Skipped, 1000, "pleaseSeeCompleteAdd")]
	[InlineData (ShowResult.Failed, 1000, "interNotAvailable")]
	public void OnlyAFinishedVideoPays (ShowResult? result, int coins, string popup)
	{
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		PlayerPrefs.SetInt ("TotalScore", 1000);
		// A null row loads nothing, so no placement is ready and nothing is paid or shown; a
		// loaded result reaches the callback inside Show, so the coins change before Run returns.
		if (result != null)
			Advertisement.Load (result.Value);
		Open ("Store-Guns");
		engine.Run ("RewardedAd");
		Assert.Equal (coins, PlayerPrefs.GetInt ("TotalScore"));
		AssertShown (popup == "pleaseSeeCompleteAdd", "pleaseSeeCompleteAdd");
		AssertShown (popup == "interNotAvailable", "interNotAvailable");
		// Finished adds 300, and TotalCoins already shows it.
		Assert.Equal (coins.ToString (), Text ("TotalCoins"));
		engine.Run ("wait 2");
		AssertShown (false, "pleaseSeeCompleteAdd", "interNotAvailable");
	}

	[Fact]
	public void NextOpensTheModeSelect ()
	{
		Open ("Store-Guns");
		Assert.StartsWith ("Selct-Scen\n", engine.Run ("next"));
		// carNext is a static of CarSelection, which Open leaves as it is, so it can still be read
		// once Selct-Scen is open.
		Assert.True (CarSelection.carNext);
	}

	[Theory]
	[InlineData ("back")]
	[InlineData ("key Escape")]
	public void BackOpensTheMainMenu (string command)
	{
		Open ("Store-Guns");
		Assert.StartsWith ("MainMenu\n", engine.Run (command));
		Assert.Contains ("ADManager.BackPress", log.ToString ());
	}

	[Fact]
	public void BackToPopClosesEveryPopup ()
	{
		string[] popups = { "interNotAvailable", "pleaseSeeCompleteAdd", "errorToloadAdd", "unAableToPurchase", "purchasesccessfully" };
		Open ("Store-Guns");
		// Shows all five popups directly, including errorToloadAdd, which no other test reaches.
		foreach (var popup in popups)
			Find (popup).SetActive (true);
		engine.Run ("backToPop");
		AssertShown (false, popups);
	}
}
