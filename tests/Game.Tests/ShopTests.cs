/*
 * Tests the shop, the casino, the weapon centre and the laboratory, each entered from the booted
 * Menu. Every test boots through BootOpen, which opens all five buildings, applies the test's own
 * setUp and keeps the server in a field. Received<T> reads the requests the server got, under
 * lock. Stock and Board replace the server's shop offers and casino rewards before log-in. The
 * remaining helpers wait for scene loads, animations and slide-ins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.lantevan.common;
using com.lantevan.device;
using com.lantevan.glcore;
using com.lantevan.gun;
using com.lantevan.shop;
using com.lantevan.userinfo;
using UnityEngine;
using Xunit;
using static TestWorld;

/// <summary>The shop, the casino, the weapon technology and the laboratory, reached from the booted Menu.</summary>
public class ShopTests
{
	/// <summary>
	/// The frame step used with EngineHost.RunFrames in this file.
	/// </summary>
	const float Dt = 0.05f;

	/// <summary>
	/// Set by BootOpen; Received&lt;T&gt; cannot be used before BootOpen has run.
	/// </summary>
	GameServer.Server server;

	public ShopTests()
	{
		Reset();
	}

	List<T> Received<T>()
	{
		// The matches are copied into a list under the lock, so callers can count and index them
		// after it is released.
		lock (server.player) return server.received.OfType<T>().ToList();
	}

	// The start's player with the five buildings open: level 7 (the casino and the weapon centre),
	// the stage 1-2-2 reached (the shop and the laboratory).
	void BootOpen(Action<GameServer.Player> setUp = null)
	{
		server = Boot(setUp: p =>
		{
			p.info.Level = 7;
			p.info.Mission.Chapter = 2;
			p.info.Mission.TaskIndex = 2;
			// The test's setUp runs after the open-building values, so it can override them; for
			// example, Level = 4 in the level-five test.
			if (setUp != null)
				setUp(p);
		});
	}

	// Into a building's scene from the Menu: a tap on its model.
	static void Enter(string building, SceneType scene)
	{
		Tap(building + "/" + building + "(Clone)/Image");
		Assert.True(RunUntil(() => LoadingView.currentScene == scene && !LoadingView.isLoading));
	}

	// A window's show animation (half a second) is over.
	static void Settle()
	{
		// 12 frames of 0.05 is 0.6 of game time, just past the half-second animation.
		EngineHost.RunFrames(12, Dt);
	}

	// The back key, back in the Menu.
	static void BackToMenu()
	{
		Back();
		Assert.True(RunUntil(() => LoadingView.currentScene == SceneType.Menu && !LoadingView.isLoading));
	}

	static Commodity Offer(int id, CommodityType type, int subId, int amount, int price, double discount = 1)
	{
		// Every offer costs coins; a discount of 1 leaves the price unchanged.
		return new Commodity { Id = id, CommodityType = type, SubId = subId, Amount = amount, CostType = CostType.Coin, Price = price, Discount = discount };
	}

	// The server's twelve offers: the given ones first, crystal packs after them.
	static void Stock(GameServer.Player p, params Commodity[] first)
	{
		p.shop.Clear();
		for (int i = 0; i < 12; i++)
			p.shop.Add(i < first.Length ? first[i] : Offer(100 + i, CommodityType.UpgradeStone, 9003, 5, 1200 + i));
	}

	static SundryGoodsManager EnterShop()
	{
		Enter("Shop", SceneType.SundryGoods);
		// The wait needs all twelve slots to have their data, not just to exist.
		Assert.True(RunUntil(() => UnityEngine.Object.FindObjectsOfType<GoodsItem>().Length == 12
			&& UnityEngine.Object.FindObjectsOfType<GoodsItem>().All(g => g.goodsData != null)));
		return UnityEngine.Object.FindObjectOfType<SundryGoodsManager>();
	}

	static GoodsItem Slot(int commodityId)
	{
		// Single fails the test if the id is missing or appears in two slots.
		return UnityEngine.Object.FindObjectsOfType<GoodsItem>().Single(g => g.goodsData.Id == commodityId);
	}

	[Fact]
	public void TheShopListsTheServersOffersAndBuysTheOneTapped()
	{
		// The server's own stock: a gun first, then crystal packs and tickets for coins.
		BootOpen();

		SundryGoodsManager shop = EnterShop();

		// The server's default stock gives ids 1 to 12.
		Assert.Equal(Enumerable.Range(1, 12), UnityEngine.Object.FindObjectsOfType<GoodsItem>().Select(g => g.goodsData.Id).OrderBy(id => id));
		Assert.True(Slot(1).gunCategoryIcon.gameObject.activeSelf);
		Assert.Equal("500", Slot(2).price.text);
		Assert.Single(Received<RequestShopInfo>());

		Tap(Slot(2));
		Tap(shop.buyButton);
		// One wait covers both the request and the coin change, which may come at different
		// frames.
		Assert.True(RunUntil(() => Received<RequestBuyCommodity>().Count == 1 && UserInformation.coins == 500));
		Assert.Equal(2, Received<RequestBuyCommodity>()[0].CommodityId);
		Assert.Equal(15, UserInformation.upgradeStones);
		Assert.True(Slot(2).soldOutTag.activeSelf);

		BackToMenu();
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void ADiscountedOfferCostsThePriceItShows()
	{
		BootOpen(p =>
		{
			Stock(p, Offer(1, CommodityType.UpgradeStone, 9003, 5, 100, 0.6));
			p.info.Coins = 60;
		});

		SundryGoodsManager shop = EnterShop();
		// A 0.6 discount on 100 shows 60 as the price and 40 as the discount.
		Assert.Equal("60", Slot(1).price.text);
		Assert.Equal("40", Slot(1).discountValue.text);

		// Buy is tapped with no slot picked, and the 60 coins drop to 0, the discounted price.
		Tap(shop.buyButton);
		Assert.True(RunUntil(() => Received<RequestBuyCommodity>().Count == 1 && UserInformation.coins == 0));
		// 60 coins are enough, so the gems exchange stays closed.
		Assert.False(GemsExchangeWindow.isActive);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TooFewCoinsOpensTheGemsExchangeWhoseOkBuysTheOfferPayingTheShortfallWithGemsAndTheTicketsShowInTheCasino()
	{
		BootOpen(p =>
		{
			Stock(p, Offer(1, CommodityType.Ticket, 9005, 3, 800));
			p.info.Coins = 100;
		});
		int tickets = UserInformation.tickets;
		SundryGoodsManager shop = EnterShop();

		Tap(shop.buyButton);

		Assert.True(GemsExchangeWindow.isActive);
		GemsExchangeWindow exchange = GemsExchangeWindow.GetInstance();
		// The shortfall is 800 - 100 = 700 coins.
		Assert.Equal("700", exchange.coinsText.text);
		Assert.Equal(Mathf.CeilToInt(ConstantData.GetDiamondExchange(9001, 700)).ToString(), exchange.gemsText.text);
		// Nothing is bought until the exchange's OK.
		Assert.Empty(Received<RequestBuyCommodity>());

		Settle();
		Tap(exchange.gemsButton);
		Assert.False(GemsExchangeWindow.isActive);
		Assert.True(RunUntil(() => Received<RequestBuyCommodity>().Count == 1 && UserInformation.coins == 0));
		// 700 coins at 100 a gem.
		Assert.Equal(50 - 7, UserInformation.diamond);
		lock (server.player)
		{
			Assert.Equal(0, server.player.info.Coins);
			Assert.Equal(UserInformation.diamond, server.player.info.Diamonds);
			Assert.Equal(tickets + 3, server.player.info.Tickets);
		}
		Assert.Equal(tickets + 3, UserInformation.tickets);

		BackToMenu();
		// This skips the casino's first-visit guide.
		PlayerPrefControler.firstInGacha = 1;
		Enter("Gacha", SceneType.Gacha);
		GachaManager casino = UnityEngine.Object.FindObjectOfType<GachaManager>();
		Assert.True(RunUntil(() => casino.ticketsAmount.text == (tickets + 3).ToString()));
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void AfterARefreshTheSoldOutSlotSellsItsNewOfferWhichTheDetailsShow()
	{
		// The second slot is picked and bought.
		BootOpen(p => Stock(p, Offer(1, CommodityType.UpgradeStone, 9003, 5, 100), Offer(2, CommodityType.UpgradeStone, 9003, 5, 100)));
		SundryGoodsManager shop = EnterShop();
		Tap(Slot(2));
		Tap(shop.buyButton);
		Assert.True(RunUntil(() => Slot(2).soldOutTag.activeSelf));
		lock (server.player)
			for (int i = 0; i < 12; i++)
				server.player.shop[i] = Offer(201 + i, CommodityType.UpgradeStone, 9003, 1 + i, 100);

		Tap(shop.refreshButton);
		Assert.True(ConfirmWindow.isActive);
		Settle();
		Tap(ConfirmWindow.GetInstance().okButton);
		Assert.True(RunUntil(() => Received<RequestShopInfo>().Count == 2 && UnityEngine.Object.FindObjectsOfType<GoodsItem>().All(g => g.goodsData.Id > 200)));
		Assert.Equal(42, UserInformation.diamond);
		lock (server.player)
			Assert.Equal(42, server.player.info.Diamonds);
		// Slot 202 sits where the sold-out offer was, and it is not marked sold out.
		Assert.False(Slot(202).soldOutTag.activeSelf);
		// The shelf is back in place.
		EngineHost.RunFrames(20, Dt);

		// The details show the offer that Buy buys.
		Assert.Equal(ShopData.GetNameById(9003, 2), shop.goodsName.text);
		Tap(shop.buyButton);
		Assert.True(RunUntil(() => Received<RequestBuyCommodity>().Count == 2));
		Assert.Equal(202, Received<RequestBuyCommodity>()[1].CommodityId);
		Assert.Empty(LoggedExceptions);
	}

	// The casino's board: fourteen coin rewards, each of its own amount.
	static void Board(GameServer.Player p)
	{
		p.gachaRewards.Clear();
		for (int i = 0; i < 14; i++)
			p.gachaRewards.Add(Offer(10 + i, CommodityType.Coin, 9001, 500 + i, 0));
	}

	static GachaManager EnterCasino()
	{
		Enter("Gacha", SceneType.Gacha);
		// Cards count only once their name shows "X ", that is, once the board's data is in.
		Assert.True(RunUntil(() => UnityEngine.Object.FindObjectsOfType<GachaCard>().Count(c => c.rewardName.text.StartsWith("X ")) == 14));
		return UnityEngine.Object.FindObjectOfType<GachaManager>();
	}

	// A tutorial's speech, passed by a tap.
	static void CloseSpeech()
	{
		Assert.True(RunUntil(() => TutorialMask.isActive));
		Tap(UnityEngine.Object.FindObjectOfType<TutorialMask>().mask);
	}

	// The reward window, once its animation is over.
	static RewardWindowView ShownReward()
	{
		Assert.True(RunUntil(() => RewardWindowView.isActive, 20));
		RewardWindowView reward = RewardWindowView.GetInstance();
		EngineHost.RunFrames(40, Dt);
		return reward;
	}

	[Fact]
	public void TheFirstVisitsFreeDrawAddsTheRewardTheReplyNamesWhichLeavesTheBoard()
	{
		BootOpen(Board);
		int tickets = UserInformation.tickets;
		GachaManager casino = EnterCasino();
		Assert.Equal("14", casino.leftChances.text);

		// The first visit with a free draw: two speeches, the ticket bar, then the Go button.
		CloseSpeech();
		CloseSpeech();
		Tap(UnityEngine.Object.FindObjectOfType<GuideMask>());
		Assert.True(RunUntil(() => UnityEngine.Object.FindObjectOfType<GuideMask>() != null));
		Tap(casino.goButton);

		RewardWindowView reward = ShownReward();
		Assert.Single(Received<RequestOnGacha>());
		Commodity won;
		lock (server.player)
		{
			// The won reward is the one the server marked SoldOut.
			won = server.player.gachaRewards.Single(c => c.SoldOut);
			Assert.Equal(server.player.info.Coins, UserInformation.coins);
			Assert.Equal(0, server.player.freeDraws);
		}
		// The free draw took no ticket.
		Assert.Equal(tickets, UserInformation.tickets);
		Assert.Equal("13", casino.leftChances.text);
		// Go stays untouchable until the reward window's OK.
		Assert.False(casino.goButton.isTouchAble);

		Tap(reward.okButton);
		Assert.True(casino.goButton.isTouchAble);
		// The amount is unique to each card, so its text finds the won card.
		GachaCard card = UnityEngine.Object.FindObjectsOfType<GachaCard>().Single(c => c.rewardName.text == "X " + won.Amount);
		Assert.True(card.gotTag.activeSelf);
		CloseSpeech();

		BackToMenu();
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void WithNoDrawLeftGoOpensTheTicketsWhoseCardBuysThemOnTheRewardsOk()
	{
		BootOpen(p =>
		{
			p.freeDraws = 0;
			p.info.Tickets = 0;
		});
		GachaManager casino = EnterCasino();
		int gems = UserInformation.diamond;

		Tap(casino.goButton);
		BuyTicketsWindow window = casino.ticketsWindow;
		Assert.True(RunUntil(() => window.gameObject.activeSelf && window.transform.position.y == 0));
		Assert.Empty(Received<RequestOnGacha>());
		// The card is picked by its shown number, 5.
		TicketCard five = UnityEngine.Object.FindObjectsOfType<TicketCard>().Single(c => c.number.text == "5");

		Tap(five.bg);
		Assert.True(ConfirmWindow.isActive);
		Settle();
		Tap(ConfirmWindow.GetInstance().okButton);

		RewardWindowView reward = ShownReward();
		Assert.Equal(5, Assert.Single(Received<RequestBuyTicket>()).Amount);
		// The tickets are not added until the reward's OK.
		Assert.Equal(0, UserInformation.tickets);
		Tap(reward.okButton);
		Assert.Equal(5, UserInformation.tickets);
		Assert.Equal(gems - 45, UserInformation.diamond);

		Back();
		Assert.True(RunUntil(() => !window.gameObject.activeSelf));
		BackToMenu();
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void AWeaponTechUpgradeSendsItsRequestAndFillsTheNextCell()
	{
		// Machine-gun damage already raised: past the first visit's tutorial.
		BootOpen(p => p.info.GunTechLevels[0] = 1);
		Enter("Ordnance", SceneType.WeaponCenter);
		WeaponUIManager center = UnityEngine.Object.FindObjectOfType<WeaponUIManager>();
		Tap(center.icons[(int)GunCategory.FlameGun]);
		// The rows slide in.
		Assert.True(RunUntil(() => center.peopertyWrapper.transform.position.x == 155));
		WeaponUpgradeItemView damage = UnityEngine.Object.FindObjectsOfType<WeaponUpgradeItemView>().Single(r => r.propertyName == GunProperty.Damage);
		// Counts the cell(Clone) sprites that make up the damage row's progress.
		Func<int> cellsShown = () => damage.GetComponentsInChildren<Sprite>().Count(c => c.name == "cell(Clone)");
		Assert.Equal(0, cellsShown());

		Tap(damage.upgradeButton);
		Assert.Equal("100", damage.costText.text);
		Tap(damage.costButton);
		Assert.True(ConfirmWindow.isActive);
		Settle();
		Tap(ConfirmWindow.GetInstance().okButton);

		Assert.True(RunUntil(() => UserInformation.weaponLevel[1, 0] == 1));
		Assert.Equal((GunTechFamilies)5, Assert.Single(Received<RequestUpgradeGunTec>()).GunTechFamilies);
		Assert.Equal(1, cellsShown());
		// The upgrade's effect plays out.
		EngineHost.RunFrames(50, Dt);

		BackToMenu();
		Assert.Empty(LoggedExceptions);
	}

	// A dialog of the laboratory slid into its place.
	static void SlidIn(Component dialog, float y)
	{
		// Each dialog has its own resting y: -10 for the cards and upgrade dialogs, -37 for the
		// research dialog.
		Assert.True(RunUntil(() => dialog.gameObject.activeSelf && dialog.transform.position.y == y));
	}

	[Fact]
	public void ResearchingAndUpgradingADeviceChangeThePlayersDevicesItsDialogClosesAloneAndClosingTheCardsBringsTheStripBack()
	{
		// The Battery's key material and the four materials of its research.
		BootOpen(p =>
		{
			p.info.KeyMaterials.Add(new KeyMaterialInformation { MaterialId = 3001 });
			// Two of each of the four materials the research needs.
			foreach (int id in new[] { 2101, 2102, 2103, 2104 })
				p.info.NormalMaterials.Add(new NormalMaterialInformation { MaterialId = id, Amount = 2 });
		});
		Enter("Laboratory", SceneType.DeviceCenter);
		DeviceResearchManager lab = UnityEngine.Object.FindObjectOfType<DeviceResearchManager>();
		DeviceCard battery = Assert.Single(UnityEngine.Object.FindObjectsOfType<DeviceCard>());

		Tap(battery.researchButton);
		SlidIn(lab.cardsDialog, -10);
		Assert.False(lab.devicesListWrapper.activeSelf);
		DeviceItem first = lab.cardsDialog.items[0];
		Tap(first.researchButton);
		SlidIn(lab.researchDialog, -37);
		// The first material shows the 2 given in setUp before the slash.
		Assert.Equal("2 / 1", lab.researchDialog.materialBoxs[0].bottomText.text);
		Tap(lab.researchDialog.developeButton);

		Assert.True(RunUntil(() => UserInformation.GetDeviceResearchLevel(2001) == 1));
		Assert.Equal(2001, Assert.Single(Received<RequestResearchDevice>()).DeviceId);
		Assert.True(RunUntil(() => !lab.researchDialog.gameObject.activeSelf));
		// The first tier is researched: its card offers the upgrade, the second tier's its research.
		Assert.True(first.upgradeButton.gameObject.activeSelf);
		Assert.True(lab.cardsDialog.items[1].researchButton.gameObject.activeSelf);

		Tap(first.upgradeButton);
		SlidIn(lab.upgradeDialog, -10);
		Assert.False(lab.upgradeDialog.stars[0].activeSelf);
		Tap(lab.upgradeDialog.upgradeButton);

		Assert.True(RunUntil(() => UserInformation.GetDeviceUpgradeLevel(2001, (int)DeviceUpgradeType.Low) == 1));
		Assert.Equal(DeviceUpgradeType.Low, Assert.Single(Received<RequestUpgradeDevice>()).DeviceUpgradeType);
		Assert.True(RunUntil(() => lab.upgradeDialog.stars[0].activeSelf && lab.upgradeDialog.upgradeButton.isTouchAble));

		// The dialog's back button closes it alone. Opened again, the back key closes it, then the
		// card set, which brings the strip back.
		Tap(lab.upgradeDialog.backButton);
		Assert.True(RunUntil(() => !lab.upgradeDialog.gameObject.activeSelf));
		EngineHost.RunFrames(10, 0.05f);
		Assert.True(lab.cardsDialog.gameObject.activeSelf);
		Tap(first.upgradeButton);
		SlidIn(lab.upgradeDialog, -10);
		Back();
		Assert.True(RunUntil(() => !lab.upgradeDialog.gameObject.activeSelf));
		Back();
		Assert.True(RunUntil(() => !lab.cardsDialog.gameObject.activeSelf && lab.devicesListWrapper.activeSelf));
		BackToMenu();
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void BelowLevelFiveTheSecondTiersResearchTellsTheLevelItNeeds()
	{
		BootOpen(p =>
		{
			// This overrides BootOpen's level 7.
			p.info.Level = 4;
			// Device 2001 is already at research level 1, so the second tier is the next one to
			// research.
			p.info.Devices.Add(new DeviceInformation { DeviceId = 2001, ResearchLevel = 1, UpgradeLevels = new Dictionary<int, int>() });
		});
		Enter("Laboratory", SceneType.DeviceCenter);
		DeviceResearchManager lab = UnityEngine.Object.FindObjectOfType<DeviceResearchManager>();
		Tap(UnityEngine.Object.FindObjectOfType<DeviceCard>().researchButton);
		SlidIn(lab.cardsDialog, -10);
		DeviceItem second = lab.cardsDialog.items[1];
		// The third tier has no data: nothing to tap on its card.
		Assert.False(lab.cardsDialog.items[2].researchButton.gameObject.activeSelf);

		Tap(second.researchButton);

		Assert.True(ConfirmWindow.isActive);
		// The tip names level 5, the level the second tier needs.
		Assert.Equal(StaticData.textSettings.RESEARCH_TIPS + "5.", ConfirmWindow.GetInstance().words.text);
		Assert.False(lab.upgradeDialog.gameObject.activeSelf);
		Assert.Empty(LoggedExceptions);
	}
}
