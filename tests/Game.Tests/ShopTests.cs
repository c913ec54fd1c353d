using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : Host
{
	Store store;

	/// <summary>
	/// Each build adds a fresh Store part, so productsRequested counts only this shop's requests.
	/// </summary>
	SHOPPING Shop() => Build<SHOPPING>(s =>
	{
		store = Part<Store>("request_products");
		s.request_products = store.gameObject;
		s.menu_refresh_weapons.AddComponent<menu_refresh_weapons>();
	}, count: 9);

	[Fact]
	public void Two_hundred_gold_buy_the_science_that_removes_the_ads()
	{
		// 250 gold less the 200 price leaves the 50 asserted below.
		PlayerPrefs.SetInt("player_gold", 250);
		SHOPPING shop = Shop();
		Run(0.1f);
		shop.Invest_SCIENCE();
		Assert.True(shop.Yes_SCIENCE.gameObject.activeSelf && !shop.not_enough_for_SCIENCE.gameObject.activeSelf);
		shop.Yes_invest();
		Assert.Equal(50, PlayerPrefs.GetInt("player_gold"));
		Assert.Equal("50", shop.gold_nav.text);
		Assert.Equal(1, PlayerPrefs.GetInt("remove_ads"));
		// The item is hidden after a delay rather than on the click, so the check waits 1.3 s.
		Run(1.3f);
		Assert.False(shop.nonconsum_gold_SCIENCE.activeSelf);
	}

	[Fact]
	public void Without_enough_gold_the_shop_says_so_and_takes_nothing()
	{
		// 150 is below the 200 price, so nothing may be taken.
		PlayerPrefs.SetInt("player_gold", 150);
		SHOPPING shop = Shop();
		Run(0.1f);
		shop.Invest_SCIENCE();
		Assert.True(shop.Panel_buy_SCIENCE.activeSelf && shop.not_enough_for_SCIENCE.gameObject.activeSelf);
		Assert.False(shop.Yes_SCIENCE.gameObject.activeSelf);
		Assert.Equal("YOU DON'T HAVE ENOUGH GOLD", shop.explain_oro_por_ciencia.text);
		shop.No_invest();
		Assert.False(shop.Panel_buy_SCIENCE.activeSelf);
		Assert.Equal((150, 0), (PlayerPrefs.GetInt("player_gold"), PlayerPrefs.GetInt("remove_ads")));
	}

	[Fact]
	public void Online_the_shop_asks_the_store_which_delivers_nothing_unpaid()
	{
		Online();
		SHOPPING shop = Shop();
		RunUntil(() => store.productsRequested > 0);
		// This extra second shows the shop asks the store only once.
		Run(1f);
		Assert.Equal(1, store.productsRequested);
		Assert.True(shop.but_money.interactable);
		Assert.False(shop.Panel_item_bought.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("player_money"));
	}

	[Fact]
	public void Offline_every_price_says_OFFLINE_and_the_buttons_are_off()
	{
		// Without Online() the store must never be asked.
		SHOPPING shop = Shop();
		Run(0.2f);
		Assert.All(new[] { shop.price_money, shop.price_gold, shop.price_treasure, shop.price_sn_spas, shop.price_msbs, shop.price_sn_msbs, shop.price_m1, shop.price_sn_m1 },
			t => Assert.Equal("OFFLINE", t.text));
		Assert.False(shop.but_weapon_m1.interactable || shop.but_money.interactable || shop.but_sniper_spas.interactable);
		Assert.Equal(0, store.productsRequested);
	}

	[Theory]
	[InlineData(1, 0, "player_money", 20005)]
	[InlineData(2, 1, "player_gold", 105)]
	[InlineData(3, 2, "player_gold", 305)]
	[InlineData(6, 7, "SNIPER_03", 1)]
	public void A_delivered_product_shows_its_icon_and_yes_grants_it(int product, int icon, string key, int value)
	{
		SHOPPING shop = Shop();
		Run(0.1f);
		// These values are set after the shop has started. The asserted sums therefore show the
		// grant adds to the stored value at purchase time, not to one read at start.
		PlayerPrefs.SetInt("player_money", 5);       // paid in elsewhere after the shop opened
		PlayerPrefs.SetInt("player_gold", 5);
		// A static that the shop polls stands for a delivery from the store. 0.05 s is enough for
		// it to be picked up.
		SHOPPING.purchased_product = product;
		Run(0.05f);
		Assert.True(shop.Panel_item_bought.activeSelf);
		// FindIndex gives the first active icon, or -1 when none is on.
		Assert.Equal(icon, System.Array.FindIndex(shop.bought_icon, i => i.activeSelf));
		shop.YES_BUY_ITEM();
		Assert.Equal(value, PlayerPrefs.GetInt(key));
		Assert.False(shop.Panel_item_bought.activeSelf);
	}

	[Fact]
	public void A_bought_M1_becomes_the_weapon_taken_to_the_stages()
	{
		PlayerPrefs.SetInt("current_weapon", 1);
		SHOPPING shop = Shop();
		Run(0.1f);
		// Product 8 is the M1. It lights icon 6 and replaces weapon 1 as the current weapon with
		// 3.
		SHOPPING.purchased_product = 8;
		Run(0.05f);
		Assert.True(shop.bought_icon[6].activeSelf);
		shop.YES_BUY_ITEM();
		Assert.Equal((1, 4, 1), (PlayerPrefs.GetInt("WEAPON_03"), PlayerPrefs.GetInt("shop3n"), PlayerPrefs.GetInt("BONUS6")));
		Assert.Equal(3, PlayerPrefs.GetInt("current_weapon"));
		Run(1.1f);
		Assert.False(shop.SHOP_ITEMS[3].activeSelf);

		// The second build reads back the stored prefs. The bought M1 stays hidden, and slot 1
		// shows again.
		Engine.Reset();
		shop = Shop();
		Run(0.1f);
		Assert.False(shop.SHOP_ITEMS[3].activeSelf);
		Assert.True(shop.SHOP_ITEMS[1].activeSelf);
	}
}

public class UpgradeTests : Host
{
	simple_play_Main_MENU sounds;

	UPG_CONTROL Upgrades() => Build<UPG_CONTROL>(u =>
	{
		sounds = Part<simple_play_Main_MENU>("main_menu");
		sounds.gameObject.AddComponent<AudioSource>();
		Engine.Wire(sounds, 6);
		u.mainmenu = sounds.gameObject;
		foreach (GameObject slot in u.UPG_LIST) Engine.Wire(slot.AddComponent<upgrade_unidad>(), 3);
		foreach (Text t in u.upgn_text) t.transform.parent = new GameObject("upgn_box").transform;
		// All 14 upgrades cost 500 money and 10 gold. From 1000 and 30, one purchase leaves 500
		// and 20.
		u.UPG_coste_MONEY = Enumerable.Repeat(500, 14).ToArray();
		u.UPG_coste_GOLD = Enumerable.Repeat(10, 14).ToArray();
	}, count: 14);

	[Fact]
	public void Buying_an_upgrade_takes_the_price_and_raises_its_level()
	{
		PlayerPrefs.SetInt("player_money", 1000);
		PlayerPrefs.SetInt("player_gold", 30);
		UPG_CONTROL upg = Upgrades();
		Run(0.1f);
		// The text shows the levels left: "3" at level 0 and "2" after one purchase. A stored
		// level of 3 is the maximum, as the next test shows.
		Assert.Equal("3", upg.upgn_text[5].text);
		Assert.True(upg.UPG_LIST[5].GetComponent<upgrade_unidad>().But_Upgrade.interactable);

		upg.buy_UPG(5);
		Assert.Same(sounds.main_menu_sfx[3], sounds.GetComponent<AudioSource>().clip);
		Assert.True(upg.Panel_buy.activeSelf && upg.button_upgrade.interactable);
		Assert.Equal(("500", "10"), (upg.upg_cost_money_text.text, upg.upg_cost_gold_text.text));
		Assert.Equal("DAMAGE", upg.upg_what_upgrades_text.text);
		upg.Yes_BUY_UPG();
		Assert.Equal((500, 20), (PlayerPrefs.GetInt("player_money"), PlayerPrefs.GetInt("player_gold")));
		Assert.Equal((1, 1, 1), (PlayerPrefs.GetInt("upgn5"), PlayerPrefs.GetInt("W1U1"), PlayerPrefs.GetInt("BONUS2")));
		// The closing sound and the closed panel come only after a delay, hence the 1.6 s wait.
		Run(1.6f);
		Assert.Same(sounds.main_menu_sfx[4], sounds.GetComponent<AudioSource>().clip);
		Assert.False(upg.Panel_buy.activeSelf);
		Assert.Equal("2", upg.upgn_text[5].text);
		Assert.True(upg.UPG_LIST[5].GetComponent<upgrade_unidad>().trilev_on[0].activeSelf);
	}

	[Fact]
	public void An_upgrade_the_player_cannot_pay_shows_red_and_a_maxed_one_has_no_button()
	{
		// 100 money is short of the 500 price, so the money cost turns red. 30 gold covers 10, so
		// the gold cost stays white.
		PlayerPrefs.SetInt("player_money", 100);
		PlayerPrefs.SetInt("player_gold", 30);
		PlayerPrefs.SetInt("upgn7", 3);
		UPG_CONTROL upg = Upgrades();
		// This is set before the first frame, so the colour compared below is known.
		upg.red_no_resources = Color.red;
		Run(0.1f);
		upg.buy_UPG(6);
		Assert.Equal(Color.red, upg.upg_cost_money_text.color);
		Assert.Equal(Color.white, upg.upg_cost_gold_text.color);
		Assert.False(upg.button_upgrade.interactable);

		upg.buy_UPG(7);
		Assert.False(upg.button_upgrade.gameObject.activeSelf);
		Assert.True(upg.UPG_LIST[7].GetComponent<upgrade_unidad>().black_triangle.activeSelf);
		Assert.False(upg.UPG_LIST[7].GetComponent<upgrade_unidad>().But_Upgrade.gameObject.activeSelf);
	}

	[Fact]
	public void The_info_panels_show_each_weapons_levels()
	{
		// A stored level n shows as "x(n+1)" and lights only level marker n-1. With 2 stored, that
		// gives "x3" and marker 1.
		PlayerPrefs.SetInt("W2U1", 2);
		PlayerPrefs.SetInt("W3U4", 3);
		PlayerPrefs.SetInt("W1U2", 1);
		Upgrades_FAKE msbs = Build<Upgrades_FAKE>(count: 4);
		Upgrades_FAKE_M1 m1 = Build<Upgrades_FAKE_M1>(count: 4);
		Upgrades_FAKE_SPAS spas = Build<Upgrades_FAKE_SPAS>(count: 4);
		Run(0.1f);
		Assert.Equal("x3", msbs.W2_UPG_text[0].text);
		Assert.True(msbs.W2U1_trilev_on[1].activeSelf && !msbs.W2U1_trilev_on[2].activeSelf);
		Assert.Equal("40 BULLETS", m1.W2_UPG_text[3].text);
		Assert.Equal("70 CARTRIDGES", spas.W2_UPG_text[1].text);
	}
}

public class CrateTests : Host
{
	crates left, right;

	void CratesPanel()
	{
		Engine.BuildScene(() =>
		{
			crate_creator creator = new GameObject("crate_creator").AddComponent<crate_creator>();
			Engine.Wire(creator);
			// Slot 1 is the crate stored under crate_left, and slot 2 the one under crate_right.
			left = HeadquartersTests.Crate(creator.CRATE_slot1, 0);
			right = HeadquartersTests.Crate(creator.CRATE_slot2, 1);
			rewarded_ads ads = new GameObject("rewarded").AddComponent<rewarded_ads>();
			ads.crates_home = new[] { left.gameObject, right.gameObject };
		});
		Run(0.1f);
	}

	[Fact]
	public void A_free_crate_opens_once_and_pays_money_or_gold_when_its_list_grants_nothing()
	{
		PlayerPrefs.SetInt("crate_left", 0);
		PlayerPrefs.SetInt("player_money", 100);
		PlayerPrefs.SetInt("player_gold", 10);
		// the list's one entry is the MSDX-2 rifle, already owned
		PlayerPrefs.SetInt("upg_list_lenght", 1);
		PlayerPrefs.SetInt("name_a_int0", 101);
		PlayerPrefs.SetInt("upg_list_type0", 3);
		PlayerPrefs.SetInt("upg_item_order0", 1);
		PlayerPrefs.SetInt("crate_content_yes_no0", 1);
		PlayerPrefs.SetInt("shop1n", 4);
		CratesPanel();
		Assert.True(left.But_OpenCrate.gameObject.activeSelf);
		left.OpenCrateHome();
		// The second call must pay nothing. Only one of the two payouts is accepted: 100 + 2000
		// money, or 10 + 25 gold.
		left.OpenCrateHome();
		Run(1.1f);
		Assert.True((PlayerPrefs.GetInt("player_money"), PlayerPrefs.GetInt("player_gold")) is (2100, 10) or (100, 35));
		Assert.Contains(left.CRATE_EXPLAIN_big.text, new[] { "2000 MONEY", "25 GOLD" });
		Assert.Equal(1, PlayerPrefs.GetInt("crate_left"));
		Assert.False(left.But_OpenCrate.gameObject.activeSelf);
		Assert.True(left.GetComponent<Animator>().GetBool("glow_crates"));
	}

	[Fact]
	public void A_rewarded_crate_opens_only_after_the_rewarded_video()
	{
		PlayerPrefs.SetInt("crate_right", 1);
		PlayerPrefs.SetInt("player_money", 100);
		PlayerPrefs.SetInt("player_gold", 10);
		CratesPanel();
		Assert.True(right.But_ViewRewarded.gameObject.activeSelf);
		// A rewarded crate ignores the plain open, so the balances below stay unchanged.
		right.OpenCrateHome();
		Run(1.1f);
		Assert.Equal((100, 10), (PlayerPrefs.GetInt("player_money"), PlayerPrefs.GetInt("player_gold")));
		right.play_rewarded_now();
		Assert.Equal(1, PlayerPrefs.GetInt("rewarded_played"));
		Run(1.1f);
		Assert.True((PlayerPrefs.GetInt("player_money"), PlayerPrefs.GetInt("player_gold")) is (2100, 10) or (100, 35));
		Assert.False(right.But_ViewRewarded.gameObject.activeSelf);
	}

	[Fact]
	public void Unsuscribed_the_rewarded_handler_opens_nothing_and_the_found_sound_plays()
	{
		PlayerPrefs.SetInt("crate_right", 1);
		CratesPanel();
		((rewarded_ads)Object.FindObjectsOfType(typeof(rewarded_ads))[0]).SendMessage("unsuscribe");
		right.play_rewarded_now();
		Run(1.1f);
		Assert.True(right.But_ViewRewarded.gameObject.activeSelf);

		crate_found_sfx sfx = Build<crate_found_sfx>(s => { s.gameObject.AddComponent<AudioSource>(); s.CrateFound_sfx = new[] { new AudioClip() }; });
		sfx.SendMessage("Play_crate_found");
		Assert.True(sfx.GetComponent<AudioSource>().isPlaying);
	}
}

public class ScoreTests : Host
{
	SCORE Score() => Build<SCORE>(s =>
	{
		s.gameObject.AddComponent<AudioSource>();
		s.push_text.AddComponent<Text>();
		s.xp_counter.AddComponent<xp_counter>();
		s.Headshots_GO.SetActive(false);
		s.Lives_GO.SetActive(false);
	}, count: 18);

	[Fact]
	public void After_a_wave_the_score_counts_up_pays_and_hands_the_xp_on()
	{
		// These are statics that outlive earlier tests. They are set before the build so the score
		// reads this wave's numbers.
		stage_manager.HITS_wave_n = 10;
		stage_manager.SHOTS_wave_n = 20;
		stage_manager.HEADSHOTS_wave_n = 2;
		stage_manager.DOUBLEKILL_wave_n = 1;
		stage_manager.lives_n = 3;
		stage_manager.wave_n = 0;
		stage_manager.GAMEOVER_ON = false;
		launch_card.TYPE_of_GAME = 0;
		main_menu_GAME_SETUP.DEMO = 0;
		PlayerPrefs.SetInt("duracion_partida", 100);
		// The wave's xp is added to the stored 0.8. What passes 1 becomes one level, and 0.1
		// remains.
		PlayerPrefs.SetFloat("xp_game", 0.8f);
		PlayerPrefs.SetInt("player_money", 50);
		SCORE score = Score();
		Run(0.1f);
		Assert.Equal(("10", "50"), (score.textos_score[1].text, score.textos_score[5].text));
		Assert.Equal(("2", "1", "3"), (score.Headshots.text, score.Doublekills.text, score.Lives.text));
		Run(1f);
		Assert.Equal(1, PlayerPrefs.GetInt("level_game"));
		Assert.Equal(0.1f, PlayerPrefs.GetFloat("xp_game"), 3);
		// 30 s lets every counter finish counting up before the totals are compared.
		Run(30f);
		Assert.Equal(("200", "200"), (score.Headshots_points.text, score.Doublekills_points.text));
		Assert.False(score.Lives_GO.activeSelf);
		// The total shown is the sum of the four point lines. The same sum is paid out on exit.
		int steps = new[] { score.textos_score[2], score.textos_score[6], score.Headshots_points, score.Doublekills_points }.Sum(t => int.Parse(t.text));
		Assert.Equal(steps.ToString(), score.textos_score[0].text);

		score.exit_score_missions();
		Run(0.1f);
		Assert.Equal(50 + steps, PlayerPrefs.GetInt("player_money"));
		Assert.Equal((50 + steps).ToString(), score.nav_score.text);
		Assert.True(score.scoreanim.GetBool("score_out"));
	}

	[Fact]
	public void The_score_canvas_takes_the_cameras_place_and_its_press_text_blinks_after_three_seconds()
	{
		score_canvas_position canvas = Build<score_canvas_position>(c => c.cam_score.position = new Vector3(1, 2, 3));
		score_press press = Build<score_press>(p => p.gameObject.AddComponent<Text>());
		score_SFX sfx = Build<score_SFX>(s => { s.gameObject.AddComponent<AudioSource>(); s.score_sfx = new AudioClip[7]; for (int i = 0; i < 7; i++) s.score_sfx[i] = new AudioClip(); });
		// Until 3 s the press text stays fully transparent. By 3.3 s it has started to show.
		Run(2.9f);
		Assert.Equal(new Vector3(1, 2, 3), canvas.transform.position);
		Assert.Equal(0f, press.GetComponent<Text>().color.a);
		Run(0.4f);
		Assert.True(press.GetComponent<Text>().color.a > 0f);
		sfx.SendMessage("swoosh_suave");
		Assert.Same(sfx.score_sfx[6], sfx.GetComponent<AudioSource>().clip);
	}
}
