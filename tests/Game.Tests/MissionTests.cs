/*
 * Tests the mission chooser against the connection check in MAIN_MENU_MISSIONS. MissionsPanel
 * builds the menu with the panel inactive. Open waits for the check to save offline_mode and only
 * then activates the panel, so the panel starts with a known connection state. The tests then step
 * through missions, pay, and check the prefs, the sounds and the scene that loads.
 * HeadquartersTests claims a bonus and follows the money, gold and crates it pays.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : Host
{
	/// <summary>
	/// Both are set inside MissionsPanel so that the tests can compare the played clip and pass the
	/// rewarded object to the panel.
	/// </summary>
	simple_play_Main_MENU sounds;
	rewarded_ads rewarded;

	// The main menu with its missions manager, ad handlers and sound player; the missions panel is
	// opened later (inactive until then), as the player navigates to it.
	CHOOSE_MISSION MissionsPanel()
	{
		CHOOSE_MISSION m = null;
		Engine.BuildScene(() =>
		{
			new GameObject("MAIN_MENU_MISSIONS").AddComponent<MAIN_MENU_MISSIONS>();
			new GameObject("ads").AddComponent<instersticial_ads>();
			rewarded = new GameObject("rewarded").AddComponent<rewarded_ads>();
			sounds = Part<simple_play_Main_MENU>("main_menu");
			sounds.gameObject.AddComponent<AudioSource>();
			Engine.Wire(sounds, 6);
			m = new GameObject("CHOOSE_MISSION").AddComponent<CHOOSE_MISSION>();
			Engine.Wire(m, 11);
			m.gameObject.SetActive(false);
			m.main_menu = sounds.gameObject;
			m.rewarded = rewarded.gameObject;
			m.fader_choose.SetActive(false);
			m.but_PLAY.interactable = false;
			// There is one entry per mission, 11 in all. Mission 2 costs 500 money and 20 gold,
			// and mission 3 needs level 1 and 800 money.
			m.level_needed = new[] { 0, 0, 0, 1, 1, 2, 2, 3, 3, 4, 4 };
			m.money_needed = new[] { 0, 0, 500, 800, 800, 900, 900, 1000, 1000, 2000, 2000 };
			m.gold_needed = new[] { 0, 0, 20, 0, 0, 0, 0, 0, 0, 0, 0 };
			m.firepower_recommended = new int[11];
			m.ammo_needed_recommended = new int[11];
			m.reload_recommended = new int[11];
		});
		return m;
	}

	void Open(CHOOSE_MISSION m)
	{
		// offline_mode is written once the connection check answers, so the panel is only
		// activated after that.
		RunUntil(() => PlayerPrefs.HasKey("offline_mode"));
		m.gameObject.SetActive(true);
		Run(0.1f);
	}

	[Fact]
	public void A_fresh_player_chooses_a_mission_sees_the_ad_pays_and_the_stage_loads()
	{
		Online();
		PlayerPrefs.SetInt("player_money", 1000);
		PlayerPrefs.SetInt("player_gold", 50);
		CHOOSE_MISSION m = MissionsPanel();
		Open(m);
		// isla_state 1 is the first mission shown and Next moves to 2. Each step plays the first
		// menu clip.
		Assert.Equal(1, m.Mission_selector.GetInteger("isla_state"));
		Assert.Equal("WATERFALL", m.TITLE_mission.text);
		Assert.True(m.weapon_icons[0].activeSelf);

		m.Next_Mission();
		Assert.Same(sounds.main_menu_sfx[0], sounds.GetComponent<AudioSource>().clip);
		Assert.Equal(2, m.Mission_selector.GetInteger("isla_state"));
		Run(0.3f);
		Assert.Equal("JUNGLE", m.TITLE_mission.text);
		Assert.Equal(("500", "20"), (m.money_need.text, m.gold_need.text));
		Assert.True(m.but_PLAY.interactable);

		// Paying takes 500 of the 1000 money and 20 of the 50 gold, plays the second clip and
		// locks the buttons. The stage loads after about 2.5 s.
		m.check_science_play_mission();
		Run(0.1f);
		Assert.Equal((500, 30), (PlayerPrefs.GetInt("player_money"), PlayerPrefs.GetInt("player_gold")));
		Assert.Same(sounds.main_menu_sfx[1], sounds.GetComponent<AudioSource>().clip);
		Assert.False(m.home_but.interactable || m.but_PLAY.interactable);
		Assert.Null(Scene);
		Run(2.5f);
		Assert.Equal("1_JUNGLE", Scene);
		Assert.Equal(1, stage_manager.wave_n);
		Assert.Equal(2, PlayerPrefs.GetInt("last_played_mission"));
		Assert.True(MAIN_MENU_MISSIONS.menu_missions_manda);
		Assert.Empty(errors);
	}

	[Fact]
	public void Missing_money_gold_or_level_turn_orange_and_keep_play_off()
	{
		Online();
		// Mission 3 needs 800 money and level 1. With 100 money and the default level 0, both
		// labels turn non-white, while the gold label stays white because no gold is needed.
		PlayerPrefs.SetInt("current_mission", 3);
		PlayerPrefs.SetInt("player_money", 100);
		PlayerPrefs.SetInt("player_gold", 50);
		CHOOSE_MISSION m = MissionsPanel();
		Open(m);
		Run(1f);
		Assert.Equal("CLIFFS", m.TITLE_mission.text);
		Assert.NotEqual(Color.white, m.money_need.color);
		Assert.NotEqual(Color.white, m.level_text.color);
		Assert.Equal(Color.white, m.gold_need.color);
		Assert.False(m.but_PLAY.interactable);
		m.Previous_Mission();
		Run(0.3f);
		Assert.Equal("JUNGLE", m.TITLE_mission.text);
	}

	[Fact]
	public void Without_a_connection_play_stays_off_and_offline_shows()
	{
		Offline();
		PlayerPrefs.SetInt("player_money", 1000);
		PlayerPrefs.SetInt("player_gold", 50);
		CHOOSE_MISSION m = MissionsPanel();
		Open(m);
		Assert.False(MAIN_MENU_MISSIONS.internet_OK);
		// Without a connection the play button reads OFFLINE and stays off even after 25 s, and
		// forcing a play loads nothing.
		Assert.Equal("OFFLINE", m.but_play_text.text);
		Run(25f);
		Assert.False(m.but_PLAY.interactable);
		m.check_science_play_mission();
		Run(3f);
		Assert.Null(Scene);
	}

	[Theory]
	[InlineData(1, "1_JUNGLE", 0)]
	[InlineData(4, "2_BRIDGE", 1)]
	[InlineData(5, "3_DESERT", 0)]
	[InlineData(8, "4_VOLCANO", 1)]
	[InlineData(9, "5_BASE", 0)]
	public void Each_mission_loads_its_stage_and_wave_when_ads_are_removed(int mission, string scene, int wave)
	{
		// The rows fit stage = (mission + 1) / 2 and wave = 1 − mission % 2. For example, 4 gives
		// 2_BRIDGE at wave 1 and 9 gives 5_BASE at wave 0.
		PlayerPrefs.SetInt("remove_ads", 1);
		PlayerPrefs.SetInt("level_game", 5);
		PlayerPrefs.SetInt("player_money", 5000);
		PlayerPrefs.SetInt("current_mission", mission);
		CHOOSE_MISSION m = MissionsPanel();
		Open(m);
		Assert.True(m.but_PLAY.interactable);
		m.check_science_play_mission();
		Run(2.6f);
		Assert.Equal((scene, wave), (Scene, stage_manager.wave_n));
	}

	[Fact]
	public void View_intro_loads_the_intro_and_tells_the_menu()
	{
		MAIN_MENU_MISSIONS.back_from_intro = false;
		CHOOSE_MISSION m = MissionsPanel();
		Open(m);
		// Going back from the first mission reaches THE ISLAND, where VIEW replaces PLAY.
		m.Previous_Mission();
		Run(0.3f);
		Assert.Equal("THE ISLAND", m.TITLE_mission.text);
		Assert.True(m.but_VIEW.gameObject.activeSelf && !m.but_PLAY.gameObject.activeSelf);
		m.View_Intro();
		Assert.True(m.fader_choose.activeSelf);
		Run(2.1f);
		Assert.Equal("0_INTRO", Scene);
		Assert.True(MAIN_MENU_MISSIONS.back_from_intro);
	}

	[Fact]
	public void The_menus_connection_check_turns_the_rewarded_crates_on_or_shows_offline()
	{
		Online();
		crate_creator creator = Build<crate_creator>();
		Build<MAIN_MENU_MISSIONS>();
		RunUntil(() => PlayerPrefs.HasKey("offline_mode"));
		Run(0.1f);
		Assert.True(MAIN_MENU_MISSIONS.internet_OK);
		Assert.True(creator.rewarded_left.interactable && creator.rewarded_right.interactable);
		Assert.Equal(0, PlayerPrefs.GetInt("offline_mode"));

		Engine.Reset();
		Offline();
		creator = Build<crate_creator>();
		Build<MAIN_MENU_MISSIONS>();
		// Offline, the crates show their offline text after 3 s instead of turning on.
		RunUntil(() => PlayerPrefs.GetInt("offline_mode") == 1);
		Assert.False(MAIN_MENU_MISSIONS.internet_OK);
		Run(3.1f);
		Assert.False(creator.rewarded_left.interactable);
		Assert.True(creator.offline_text_left.activeSelf && !creator.reward_bar_right.activeSelf);

		MAIN_MENU_MISSIONS.internet_OK = true;      // a check that answers after the 3 s
		Run(0.1f);
		Assert.True(creator.rewarded_right.interactable && creator.reward_bar_right.activeSelf);
		Assert.False(creator.offline_text_left.activeSelf);
	}
}

public class HeadquartersTests : Host
{
	[Fact]
	public void The_bonus_panels_follow_their_state_and_a_claimed_crate_bonus_pays_and_shows_its_crates()
	{
		// BONUS0 set to 1 is ready to claim and BONUS2 set to 2 is already claimed. The panel
		// states below follow from these values.
		PlayerPrefs.SetInt("BONUS0", 1);
		PlayerPrefs.SetInt("BONUS2", 2);
		PlayerPrefs.SetInt("player_money", 100);
		PlayerPrefs.SetInt("player_gold", 5);
		crates left = null, right = null;
		headquarters hq = null;
		Engine.BuildScene(() =>
		{
			crate_creator creator = new GameObject("crate_creator").AddComponent<crate_creator>();
			Engine.Wire(creator);
			left = Crate(creator.CRATE_slot1, 0);
			right = Crate(creator.CRATE_slot2, 1);
			hq = new GameObject("headquarters").AddComponent<headquarters>();
			hq.gameObject.AddComponent<AudioSource>();
			Engine.Wire(hq, 7);
			hq.main_menu_reset_bonus_time = creator.gameObject;
			// Only bonus 0 pays anything: 1000 money, 10 gold and one crate.
			hq.bonus_money_n = new[] { 1000, 0, 0, 0, 0, 0, 0 };
			hq.bonus_gold_n = new[] { 10, 0, 0, 0, 0, 0, 0 };
			hq.bonus_crates_n = new[] { 1, 0, 0, 0, 0, 0, 0 };
			foreach (GameObject p in hq.Panel_Bonus) p.SetActive(false);
		});
		Run(0.1f);
		Assert.Equal(new[] { true, true, false, true, true, false, false }, hq.Panel_Bonus.Select(p => p.activeSelf).ToArray());
		Assert.True(hq.Panel_got_Bonus[0].activeSelf && hq.Panel_but_claim[0].interactable);
		Assert.True(hq.Panel_on_Bonus[1].activeSelf && hq.Bonus_arrows[1].activeSelf);
		Assert.True(hq.Bonus_crate_glow[0].activeSelf);
		Assert.Equal("1000", hq.Bonus_money_text[0].text);

		// The claim saves BONUS0 as 2 right away. Money reaches 1100 at once, gold reaches 15 by
		// 0.6 s, and by 1.8 s the crates are saved and the claimed panel hides.
		hq.ClaimReward(0);
		Assert.Equal(2, PlayerPrefs.GetInt("BONUS0"));
		Assert.True(hq.Panel_reclamado_text[0].gameObject.activeSelf);
		Run(0.1f);
		Assert.Equal("1100", hq.money_nav.text);
		Run(0.5f);
		Assert.Equal(15, PlayerPrefs.GetInt("player_gold"));
		Run(1.2f);
		Assert.Equal((2, 1), (PlayerPrefs.GetInt("crate_left"), PlayerPrefs.GetInt("crate_right")));
		Assert.True(left.But_ViewBonused.gameObject.activeSelf);
		Assert.True(right.But_ViewRewarded.gameObject.activeSelf && !right.But_ViewBonused.gameObject.activeSelf);
		Run(0.1f);
		Assert.False(hq.Panel_Bonus[0].activeSelf);
		Assert.Empty(errors);
	}

	/// <summary>
	/// Adds the Animator and AudioSource the crate uses to its slot, wires the crate script, and
	/// gives it its slot id: 0 on the left, 1 on the right.
	/// </summary>
	internal static crates Crate(GameObject slot, int id)
	{
		slot.AddComponent<Animator>();
		slot.AddComponent<AudioSource>();
		crates c = slot.AddComponent<crates>();
		Engine.Wire(c, 5);
		c.crate_id = id;
		return c;
	}
}
