/*
 * Drives real battles through the shared Battles and TestWorld helpers: the constructor resets the
 * world, each test boots with a server player changed by a setUp callback, then taps UI paths and
 * runs frames of Dt seconds until a condition holds or a time limit passes. The tests cover
 * switching guns by their icons and the per-gun kill counters, a challenge stage fought with its
 * own gun, the combo reward after five kills, and the revive paid for with gems or refused for too
 * few. Lose is shared by the revive tests and relies on the player being given little life.
 * Server-side state is read under a lock on server.player.
 */
using System.Collections.Generic;
using System.Linq;
using com.lantevan.userinfo;
using UnityEngine;
using Xunit;
using static Battles;
using static TestWorld;

/// <summary>The hero's guns, their icons and the revive, in the battle reached from the Menu.</summary>
public class BattleGunTests
{
	/// <summary>
	/// Seconds of game time per simulated frame, so RunFrames(10, Dt) advances half a second.
	/// </summary>
	const float Dt = 0.05f;

	public BattleGunTests()
	{
		// xUnit builds a new instance for every fact, so this reset runs before each test.
		Reset();
	}

	static Hero TheHero()
	{
		return Find("Hero").GetComponent<Hero>();
	}

	// The four guns, one of each category, equipped in their slots.
	static void FourGuns(GameServer.Player p)
	{
		// The ids follow GunCategory order 0 to 3, the same order as the icons and ids arrays in
		// the first test; Uids 1 to 4 are what EquippedGuns refers to.
		int[] ids = { 1101, 1201, 1303, 1404 };
		p.info.Guns.Clear();
		p.info.EquippedGuns.Clear();
		for (int i = 0; i < 4; i++)
		{
			GunInformation gun = new GunInformation();
			gun.Uid = i + 1;
			gun.GunId = ids[i];
			gun.Level = 1;
			gun.Quality = 1;
			p.info.Guns.Add(gun);
			p.info.EquippedGuns.Add(i + 1);
		}
	}

	[Fact]
	public void EachGunIconTakesItsOwnGunWhichATouchFiresAndWhoseKillsAreItsOwn()
	{
		Battle(setUp: FourGuns);
		Tap("FightingUI/StartButton");
		Hero hero = TheHero();
		// Before any icon is tapped, the first equipped gun, 1101, is the one held.
		Assert.Equal(1101, hero.currentGun.gunPropertyData.data.gunID);
		string[] icons = { "MachineGun", "FlameGun", "GrenadeGun", "LaserGun" };
		int[] ids = { 1101, 1201, 1303, 1404 };
		for (int i = 0; i < 4; i++)
		{
			Tap("GunIcons/" + icons[i]);
			// Icon i selects GunCategory i, so the icons array must stay in the enum's order.
			Assert.Equal((GunCategory)i, hero.currentGun.category);
			Assert.Equal(ids[i], hero.currentGun.gunPropertyData.data.gunID);
			Assert.True(hero.currentGun.gameObject.activeSelf);
			Assert.Equal(1, hero.guns.Count(g => g.gameObject.activeSelf));
		}

		// No touch, no shot.
		Assert.True(RunUntil(() => ZombieSystemManager.instance.zombieList.Any(z => z.Position.y < 170), 10));
		EngineHost.RunFrames(10, Dt);
		Assert.Equal(hero.currentGun.clipSize, hero.currentGun.energy);
		Assert.True(ZombieSystemManager.instance.zombieList.All(z => z.life == z.maxLife));

		// The laser gun's kills are its own, then the flame gun's.
		Assert.True(Fight(() => GameGlobal.killZombieAmount == 1, 20));
		Assert.True(hero.currentGun.energy < hero.currentGun.clipSize);
		Tap("GunIcons/FlameGun");
		Assert.True(Fight(() => GameGlobal.killZombieAmount == 2, 20));
		// The laser gun, index 3, held for the first kill and the flame gun, index 1, for the
		// second, so the per-gun counters read 0, 1, 0, 1.
		Assert.Equal(new[] { 0, 1, 0, 1 }, NoticeAndActivityData.killZombieAmountByGun.Take(4).ToArray());
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void AChallengeBattleIsFoughtAndWonWithItsOwnGun()
	{
		// The combo board's second stage, the flame gun's, from its Go (its first opening's tip first).
		Boot(setUp: p => p.progress[3011] = 1);
		PlayerPrefControler.firstOpenRandomMission = 1;
		OpenWorldMap();
		Tap("WorldMap/Points/ChallengeMissionPoint");
		ChallengeWindowView board = null;
		Assert.True(RunUntil(() => (board = Object.FindObjectOfType<ChallengeWindowView>()) != null && board.transform.position.x == 308));
		Tap(board.goBt);
		Tap(board.goBt);
		Assert.True(RunUntil(() => Application.loadedLevelName == SceneType.Test_Qi.ToString() && !LoadingView.isLoading, 10));
		EngineHost.RunFrames(2, Dt);

		bool? won = null;
		// Subscribed before the start so the result is caught; won stays null until the battle
		// ends, which Fight waits for for up to 120 seconds.
		ZombieSystemManager.delegateGameOver += w => won = w;
		Tap("FightingUI/StartButton");
		Hero hero = TheHero();
		Assert.Equal(1201, hero.currentGun.gunPropertyData.data.gunID);
		Assert.Equal(1, hero.guns.Count(g => g.gameObject.activeSelf));
		Assert.True(Fight(() => won != null, 120));
		Assert.True(won);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void AStreakOfFiveKillsWithOneGunEndsInItsComboTextAndCoins()
	{
		Battle();
		Tap("FightingUI/StartButton");
		// Five of the hero's bullets' kills in a row, with the machine gun.
		for (int k = 0; k < 5; k++)
		{
			// Five Normal zombies spawned 50 apart, from x -100 to 100 at y 100, each killed at
			// once by 1000 damage and one frame apart, so they form a single streak.
			Zombie zombie = ZombieAppear.Instance.AppearZombieByPosition(new Vector3(-100 + 50 * k, 100, 0), ZombieType.Normal_0_1001, 1);
			zombie.Hurt(1000, BeAttackType.Normal, HurtSource.Tower);
			EngineHost.RunFrame(Dt);
		}
		ComboViewer combo = ComboViewer.GetInstance();
		Assert.Equal(5, ComboViewer.maxComboCnt);

		// The streak ends after its gap: the machine gun's text shows and its coins come.
		Assert.True(RunUntil(() => combo.comboReward.activeSelf));
		Assert.True(combo.comboText[(int)GunCategory.MachineGun].activeSelf);
		Assert.Equal(1, combo.comboText.Count(t => t.activeSelf));
		// A five-kill streak here yields 5 gift coins.
		Assert.True(RunUntil(() => GameGlobal.zombieGiftCoin == 5));
		Assert.Empty(LoggedExceptions);
	}

	// A battle with little life, lost at the wall: the revive countdown comes up and the battle stops.
	static GameOverUI Lose(GameServer.Server server)
	{
		Tap("FightingUI/StartButton");
		GameOverUI over = Object.FindObjectOfType<FightingUIControl>().gameOverUI;
		// Waits up to 10 seconds for the revive button; a time scale of 0 then shows the battle
		// has stopped.
		Assert.True(RunUntil(() => over.reviveButton.gameObject.activeInHierarchy, 10));
		Assert.True(GameFlag.isGameOver);
		Assert.True(Hero.life <= 0);
		Assert.Equal(0, Time.timeScale);
		return over;
	}

	[Fact]
	public void ALostBattleOffersTheReviveWhichForGemsGivesTheHeroHisLifeBack()
	{
		GameServer.Server server = Battle(setUp: p => p.info.HitPoint = 10);
		GameOverUI over = Lose(server);
		// Read from the client before the tap, so the server's Diamonds can be checked against it
		// minus reviveNeedGems.
		int gems = UserInformation.diamond;

		Tap(over.reviveButton);
		Assert.True(RunUntil(() => Hero.life == Hero.lifeMax));
		lock (server.player) Assert.Equal(gems - ConstantData.reviveNeedGems, server.player.info.Diamonds);
		Assert.False(over.gameObject.activeSelf);
		Assert.False(GameFlag.isGameOver);
		Assert.Equal(1, Time.timeScale);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TheReviveWithTooFewGemsOffersTheGemsAndSendsNothing()
	{
		GameServer.Server server = Battle(setUp: p => { p.info.HitPoint = 10; p.info.Diamonds = 1; });
		GameOverUI over = Lose(server);

		Tap(over.reviveButton);
		Assert.True(RunUntil(() => GemsWindowView.GetInstance().gameObject.activeSelf));
		// Half a second more, giving any request time to reach the server before checking that no
		// RequestSubDiamond arrived.
		EngineHost.RunFrames(10, Dt);
		lock (server.player) Assert.Empty(server.received.OfType<com.lantevan.battle.RequestSubDiamond>());
		Assert.True(over.gameObject.activeSelf);
		Assert.True(GameFlag.isGameOver);
		Assert.Empty(LoggedExceptions);
	}
}
