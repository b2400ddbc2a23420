using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using BrariRio.ClientAPI;
using com.lantevan.common;
using com.lantevan.device;
using com.lantevan.glcore;
using com.lantevan.gun;
using com.lantevan.shop;
using com.lantevan.userinfo;
using UnityEngine;
using Xunit;
using static TestWorld;

public class ShopTests : IDisposable
{
	const float Dt = 0.05f;

	static readonly FieldInfo NetworkClient = typeof(NetworkCenter).GetField("_client", BindingFlags.NonPublic | BindingFlags.Static);
	static readonly FieldInfo NetworkUserId = typeof(NetworkCenter).GetField("userId", BindingFlags.NonPublic | BindingFlags.Static);

	readonly GameServer.Server server = new GameServer.Server();
	readonly Client client = new Client(5, new com.lantevan.zeo.MessageFactory());

	// The shipped data as the bundles, NetworkCenter talking to the server stand-in, and the player
	// and the price tables as the game's start leaves them.
	public ShopTests()
	{
		TestWorld.Reset();
		TestWorld.BindData();
		MainThreadRunner.GetInstance();
		PlayerPrefControler.firstInGacha = 1;
		PlayerPrefControler.firstInWeapon = 1;
		// The key material and the four materials a Battery's research needs.
		server.player.info.KeyMaterials.Add(new KeyMaterialInformation { MaterialId = 3001 });
		foreach (int id in new[] { 2101, 2102, 2103, 2104 })
			server.player.info.NormalMaterials.Add(new NormalMaterialInformation { MaterialId = id, Amount = 2 });
		server.Start();
		ManualResetEventSlim connected = new ManualResetEventSlim();
		client.connect("127.0.0.1", server.GamePort, state => connected.Set(), null);
		Assert.True(connected.Wait(5000));
		NetworkClient.SetValue(null, client);
		bool ready = false;
		NetworkCenter.InitialGameData(() => ready = true);
		Assert.True(RunUntil(() => ready));
		TutorialsControler.SetStep(20);
		// Replies come in order: once this one is in, the step's reply has set the resources.
		bool settled = false;
		NetworkCenter.GetEventData(() => settled = true);
		Assert.True(RunUntil(() => settled));
	}

	// The screens go as at a scene change, dropping the static handlers they set.
	public void Dispose()
	{
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
			UnityEngine.Object.Destroy(go.transform.root.gameObject);
		EngineHost.RunFrame(Dt);
		PlayerPrefControler.firstInGacha = 0;
		PlayerPrefControler.firstInWeapon = 0;
		GameGlobal.currentGunCategory = GunCategory.MachineGun;
		NetworkClient.SetValue(null, null);
		NetworkUserId.SetValue(null, 0);
		client.disconnect();
		server.Stop();
	}

	List<T> Received<T>()
	{
		lock (server.player) return server.received.OfType<T>().ToList();
	}

	static Commodity Offer(int id, CommodityType type, int subId, int amount, int price, double discount = 1)
	{
		return new Commodity { Id = id, CommodityType = type, SubId = subId, Amount = amount, CostType = CostType.Coin, Price = price, Discount = discount };
	}

	// The shop's twelve slots: the given offers first, crystal packs after them.
	void StockShop(params Commodity[] first)
	{
		lock (server.player)
		{
			server.player.shop.Clear();
			for (int i = 0; i < 12; i++)
				server.player.shop.Add(i < first.Length ? first[i] : Offer(100 + i, CommodityType.UpgradeStone, 9003, 5, 1200 + i));
		}
	}

	SundryGoodsManager OpenShop()
	{
		Player.Scenes.Build("SundryGoods");
		SundryGoodsManager shop = UnityEngine.Object.FindObjectOfType<SundryGoodsManager>();
		// The slot prefab's pictures, as the scene holds them.
		foreach (GoodsItem slot in UnityEngine.Object.FindObjectsOfType<GoodsItem>())
		{
			slot.cardsBg = new TextureRegion[3];
			slot.costIconTextures = new TextureRegion[4];
			slot.gunCategoryIcons = new TextureRegion[4];
		}
		Assert.True(RunUntil(() => UnityEngine.Object.FindObjectsOfType<GoodsItem>().All(g => g.goodsData != null)));
		Button(shop.buyButton, 0, -200);
		return shop;
	}

	static GoodsItem Slot(int commodityId)
	{
		return UnityEngine.Object.FindObjectsOfType<GoodsItem>().Single(g => g.goodsData.Id == commodityId);
	}

	[Fact]
	public void TheShopListsTheServersOffersAndBuysTheSelectedOne()
	{
		StockShop(Offer(1, CommodityType.Ticket, 9005, 3, 800));

		OpenShop();

		GoodsItem[] slots = UnityEngine.Object.FindObjectsOfType<GoodsItem>();
		Assert.Equal(Enumerable.Range(0, 12).Select(i => i == 0 ? 1 : 100 + i), slots.Select(g => g.goodsData.Id).OrderBy(id => id));
		Assert.Equal("1,211", Slot(111).price.text);
		Assert.Single(Received<RequestShopInfo>());

		// Slot 0 is selected from the start; coins come from the reply.
		Tap(UnityEngine.Object.FindObjectOfType<SundryGoodsManager>().buyButton);
		Assert.True(RunUntil(() => Received<RequestBuyCommodity>().Count == 1 && UserInformation.coins == 200));
		Assert.Equal(1, Received<RequestBuyCommodity>()[0].CommodityId);
		Assert.True(Slot(1).soldOutTag.activeSelf);
	}

	[Fact]
	public void ADiscountedOfferCostsThePriceItShows()
	{
		StockShop(Offer(1, CommodityType.UpgradeStone, 9003, 5, 100, 0.6));
		UserInformation.coins = 60;

		OpenShop();
		Assert.Equal("60", Slot(1).price.text);
		Assert.Equal("40", Slot(1).discountValue.text);

		Tap(UnityEngine.Object.FindObjectOfType<SundryGoodsManager>().buyButton);
		Assert.True(RunUntil(() => Received<RequestBuyCommodity>().Count == 1));
	}

	[Fact]
	public void TooFewCoinsOpensTheGemsExchangeWhoseOkBuysTheOfferPayingTheShortfallWithGems()
	{
		StockShop(Offer(1, CommodityType.Ticket, 9005, 3, 800));
		lock (server.player)
			server.player.info.Coins = UserInformation.coins = 100;

		SundryGoodsManager shop = OpenShop();
		Tap(shop.buyButton);

		Assert.True(GemsExchangeWindow.isActive);
		GemsExchangeWindow exchange = GemsExchangeWindow.GetInstance();
		Assert.Equal("700", exchange.coinsText.text);
		Assert.Equal(Mathf.CeilToInt(ConstantData.GetDiamondExchange(9001, 700)).ToString(), exchange.gemsText.text);
		EngineHost.RunFrames(10, Dt);
		Assert.Empty(Received<RequestBuyCommodity>());

		Tap(Button(exchange.gemsButton, 0, -100));
		Assert.False(GemsExchangeWindow.isActive);
		Assert.True(RunUntil(() => Received<RequestBuyCommodity>().Count == 1 && UserInformation.coins == 0));
		// 700 coins at 100 a gem.
		Assert.Equal(50 - 7, UserInformation.diamond);
		lock (server.player)
		{
			Assert.Equal(0, server.player.info.Coins);
			Assert.Equal(UserInformation.diamond, server.player.info.Diamonds);
		}
	}

	[Fact]
	public void AfterARefreshTheSoldOutSlotSellsItsNewOffer()
	{
		StockShop(Offer(1, CommodityType.UpgradeStone, 9003, 5, 100));
		SundryGoodsManager shop = OpenShop();
		Tap(shop.buyButton);
		Assert.True(RunUntil(() => Slot(1).soldOutTag.activeSelf));
		lock (server.player)
			for (int i = 0; i < 12; i++)
				server.player.shop[i] = Offer(201 + i, CommodityType.UpgradeStone, 9003, 5, 100);

		Tap(Button(shop.refreshButton, 200, -200));
		EngineHost.RunFrames(20, Dt);
		Tap(Button(ConfirmWindow.GetInstance().okButton, 0, -100));
		Assert.True(RunUntil(() => Received<RequestShopInfo>().Count == 2 && UnityEngine.Object.FindObjectsOfType<GoodsItem>().All(g => g.goodsData.Id > 200)));
		Assert.Equal(42, UserInformation.diamond);
		lock (server.player)
			Assert.Equal(42, server.player.info.Diamonds);
		Assert.False(Slot(201).soldOutTag.activeSelf);
		EngineHost.RunFrames(20, Dt);

		Tap(shop.buyButton);
		Assert.True(RunUntil(() => Received<RequestBuyCommodity>().Count == 2));
		Assert.Equal(201, Received<RequestBuyCommodity>()[1].CommodityId);
	}

	GachaManager OpenCasino(int tickets)
	{
		lock (server.player)
		{
			server.player.info.Tickets = tickets;
			server.player.gachaRewards.Clear();
			for (int i = 0; i < 14; i++)
				server.player.gachaRewards.Add(Offer(10 + i, CommodityType.Coin, 9001, 500 + i, 0));
		}
		UserInformation.tickets = tickets;
		Player.Scenes.Build("Gacha");
		GachaManager casino = UnityEngine.Object.FindObjectOfType<GachaManager>();
		Assert.True(RunUntil(() => UnityEngine.Object.FindObjectsOfType<GachaCard>().Count(c => c.rewardName.text.StartsWith("X ")) == 14));
		return casino;
	}

	static RewardWindowView ShownReward()
	{
		Assert.True(RunUntil(() => RewardWindowView.isActive, 20));
		RewardWindowView reward = RewardWindowView.GetInstance();
		// Its scale animation over.
		EngineHost.RunFrames(40, Dt);
		Button(reward.okButton, 0, -150);
		return reward;
	}

	[Fact]
	public void TheDaysFreeDrawAddsTheRewardTheReplyNamesWhichLeavesTheBoard()
	{
		GachaManager casino = OpenCasino(3);
		Assert.Equal("14", casino.leftChances.text);

		Tap(Button(casino.goButton, 20, -40));

		RewardWindowView reward = ShownReward();
		Assert.Single(Received<RequestOnGacha>());
		Commodity won;
		lock (server.player)
		{
			won = server.player.gachaRewards.Single(c => c.SoldOut);
			Assert.Equal(server.player.info.Coins, UserInformation.coins);
			Assert.Equal(0, server.player.freeDraws);
		}
		// The free draw took no ticket.
		Assert.Equal(3, UserInformation.tickets);
		Assert.Equal("13", casino.leftChances.text);
		Assert.False(casino.goButton.isTouchAble);

		Tap(reward.okButton);
		Assert.True(casino.goButton.isTouchAble);
		GachaCard card = UnityEngine.Object.FindObjectsOfType<GachaCard>().Single(c => c.rewardName.text == "X " + won.Amount);
		Assert.True(card.gotTag.activeSelf);
	}

	[Fact]
	public void BuyingTicketsSendsTheRequestAndAddsThemOnTheRewardsOk()
	{
		GachaManager casino = OpenCasino(1);
		UserInformation.diamond = 50;
		Tap(Button(casino.buyTicketButton, 300, 200));
		EngineHost.RunFrames(20, Dt);
		TicketCard five = UnityEngine.Object.FindObjectsOfType<TicketCard>().Single(c => c.number.text == "5");

		Tap(Button(five.bg, 20, -40));
		Assert.True(ConfirmWindow.isActive);
		EngineHost.RunFrames(20, Dt);
		Tap(Button(ConfirmWindow.GetInstance().okButton, 0, -100));

		RewardWindowView reward = ShownReward();
		Assert.Equal(5, Assert.Single(Received<RequestBuyTicket>()).Amount);
		Assert.Equal(1, UserInformation.tickets);
		Tap(reward.okButton);
		Assert.Equal(6, UserInformation.tickets);
		Assert.Equal(5, UserInformation.diamond);
	}

	[Fact]
	public void AWeaponTechUpgradeSendsItsRequestAndFillsTheNextCell()
	{
		GameGlobal.currentGunCategory = GunCategory.FlameGun;
		Player.Scenes.Build("WeaponCenter");
		// The rows slide in.
		EngineHost.RunFrames(40, Dt);
		WeaponUpgradeItemView damage = UnityEngine.Object.FindObjectsOfType<WeaponUpgradeItemView>().Single(r => r.propertyName == GunProperty.Damage);
		Sprite[] cells = (Sprite[])typeof(WeaponUpgradeItemView).GetField("cells", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(damage);
		Func<int> cellsShown = () => cells.Count(c => c.gameObject.activeSelf);
		Assert.Equal(0, cellsShown());

		Tap(Button(damage.upgradeButton, 40, -120));
		Assert.Equal("100", damage.costText.text);
		Tap(Button(damage.costButton, 40, -120));
		Assert.True(ConfirmWindow.isActive);
		EngineHost.RunFrames(20, Dt);
		Tap(Button(ConfirmWindow.GetInstance().okButton, 0, -100));

		Assert.True(RunUntil(() => UserInformation.weaponLevel[1, 0] == 1));
		Assert.Equal((GunTechFamilies)5, Assert.Single(Received<RequestUpgradeGunTec>()).GunTechFamilies);
		Assert.Equal(1, cellsShown());
	}

	[Fact]
	public void ResearchingAndUpgradingADeviceChangeThePlayersDevices()
	{
		Player.Scenes.Build("DeviceCenter");
		DeviceResearchManager lab = UnityEngine.Object.FindObjectOfType<DeviceResearchManager>();
		EngineHost.RunFrames(10, Dt);
		Assert.Single(UnityEngine.Object.FindObjectsOfType<DeviceCard>());
		// The laboratory's material pictures, as its scene holds them.
		MaterialManager materials = lab.researchDialog.materialsTextures;
		materials.normalMaterialObject = new[] { 2101, 2102, 2103, 2104 }.Select(id =>
		{
			MaterialNormal m = ScriptableObject.CreateInstance<MaterialNormal>();
			m.id = id;
			return m;
		}).ToArray();
		typeof(MaterialManager).GetField("_normalMaterialDic", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(materials, null);
		ScriptableObstacle battery = StaticData.GetDeviceData(2001, 1);

		DeviceCenterUIControler.ShowResearchDialog(battery);
		EngineHost.RunFrames(20, Dt);
		Assert.Equal("2 / 1", lab.researchDialog.materialBoxs[0].bottomText.text);
		Tap(Button(lab.researchDialog.developeButton, 0, -150));

		Assert.True(RunUntil(() => UserInformation.GetDeviceResearchLevel(2001) == 1));
		Assert.Equal(2001, Assert.Single(Received<RequestResearchDevice>()).DeviceId);
		Assert.True(RunUntil(() => !lab.researchDialog.gameObject.activeSelf));

		DeviceCenterUIControler.ShowUpgradeDialog(battery, DeviceDialogMode.UpgradeMode);
		EngineHost.RunFrames(20, Dt);
		Assert.False(lab.upgradeDialog.stars[0].activeSelf);
		Tap(Button(lab.upgradeDialog.upgradeButton, 0, -150));

		Assert.True(RunUntil(() => UserInformation.GetDeviceUpgradeLevel(2001, (int)DeviceUpgradeType.Low) == 1));
		RequestUpgradeDevice request = Assert.Single(Received<RequestUpgradeDevice>());
		Assert.Equal(DeviceUpgradeType.Low, request.DeviceUpgradeType);
		Assert.True(RunUntil(() => lab.upgradeDialog.stars[0].activeSelf && lab.upgradeDialog.upgradeButton.isTouchAble));
	}
}
