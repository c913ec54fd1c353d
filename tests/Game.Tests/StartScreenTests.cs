/*
 * Checks the start screen's path to the main menu: the interstitial shown to unpaid players, a
 * Mouse 0 press that only counts after a wait, the internet check and the language of its texts. A
 * handler on the static ad event counts the interstitials opened, and Dispose removes it again.
 */
using UnityEngine;
using Xunit;

public class StartScreenTests : Host
{
	int adsShown;
	void CountAd() => adsShown++;

	/// <summary>
	/// The event is static, so without the removal in Dispose this handler would stay subscribed
	/// and also count the ads of later tests.
	/// </summary>
	public StartScreenTests() => GoogleMobileAd.OnInterstitialOpened += CountAd;
	public override void Dispose() { GoogleMobileAd.OnInterstitialOpened -= CountAd; base.Dispose(); }

	/// <summary>
	/// Both canvases start hidden so the screen's showing them can be checked.
	/// </summary>
	start_manager Screen() => Build<start_manager>(s => { s.canvas_left.SetActive(false); s.canvas_right.SetActive(false); });

	void PressFireWhenAllowed()
	{
		// Fire is held only after 9 s, and 1.5 s of holding is enough to load the menu; a press
		// held from the start for 4 s loads nothing.
		Run(9f);
		Input.SetButton("Mouse 0", true);
		Run(1.5f);
	}

	[Fact]
	public void An_unpaid_player_sees_the_ad_then_fire_opens_the_main_menu()
	{
		start_manager screen = Screen();
		Run(1f);
		Assert.Equal(1, adsShown);
		Assert.True(screen.canvas_left.activeSelf && screen.canvas_right.activeSelf);
		Assert.Equal("TAP TO START", screen.start_text[4].text);
		PressFireWhenAllowed();
		Assert.Equal("MAIN_MENU_VR", Scene);
	}

	[Fact]
	public void When_no_ad_comes_the_start_screen_still_opens_the_main_menu_after_its_wait()
	{
		// With no interstitial the canvases still come up by 25.5 s, and fire works after a
		// further wait.
		GoogleMobileAd.noInterstitial = true;
		start_manager screen = Screen();
		Run(25.5f);
		Assert.Equal(0, adsShown);
		Assert.True(screen.canvas_left.activeSelf && screen.canvas_right.activeSelf);
		Run(5f);
		Input.SetButton("Mouse 0", true);
		Run(1.5f);
		Assert.Equal("MAIN_MENU_VR", Scene);
	}

	[Fact]
	public void A_paid_player_reaches_the_main_menu_without_the_ad()
	{
		PlayerPrefs.SetInt("Purchased", 1);
		Screen();
		PressFireWhenAllowed();
		Assert.Equal(0, adsShown);
		Assert.Equal("MAIN_MENU_VR", Scene);
	}

	[Fact]
	public void Fire_before_the_screen_allows_it_does_nothing()
	{
		Screen();
		Input.SetButton("Mouse 0", true);
		Run(4f);
		Assert.Null(Scene);
	}

	[Fact]
	public void Without_internet_the_red_warning_shows_and_nothing_loads()
	{
		Application.internetReachability = NetworkReachability.NotReachable;
		start_manager screen = Screen();
		PressFireWhenAllowed();
		Assert.True(screen.internet_ready.gameObject.activeSelf);
		Assert.Equal(Color.red, screen.internet_ready.color);
		Assert.Null(Scene);
	}

	[Fact]
	public void The_texts_follow_the_system_language_and_a_first_run_keeps_it()
	{
		Application.systemLanguage = SystemLanguage.Spanish;
		start_manager screen = Screen();
		Run(0.1f);
		Assert.Equal("TOCA LA PANTALLA", screen.start_text[4].text);
		Assert.Equal("POR  FAVOR, TOMA  ASIENTO", screen.start_text[0].text);
		// A first run also stores J1_B0 as the gamepad fire binding.
		Assert.Equal("J1_B0", PlayerPrefs.GetString("GAMEPAD_fire"));
	}
}
