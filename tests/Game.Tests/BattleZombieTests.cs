using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Battles;
using static TestWorld;

/// <summary>The device placement, the zombies' ways and the battle's end, in the battle reached from the Menu.</summary>
public class BattleZombieTests
{
	const float Dt = 0.05f;

	public BattleZombieTests()
	{
		Reset();
	}

	[Fact]
	public void ADeviceMovesOnlyOntoFreeCellsOfTheGridAndKeepsItsOwnOnARefusal()
	{
		// The Battery moved up as far as it goes (rows 13 and 14).
		Battle(setUp: WithBattery);
		Obstacle battery = Find("ObstacleCreater/ObstacleWraper").GetComponentInChildren<Obstacle>();
		for (int k = 0; k < 6; k++)
			Tap("ObstacleCreater/ObstacleWraper/CellBottomCreater/Up");
		Vector3 top = battery.transform.position;
		Assert.Equal(13, battery.i);

		// Off the grid: the move is taken back and the device keeps its cells.
		Tap("ObstacleCreater/ObstacleWraper/CellBottomCreater/Up");
		Assert.Equal(top, battery.transform.position);
		Assert.Equal(13, battery.i);
		Assert.Empty(MapData.instance.obstacles);

		Tap("FightingUI/StartButton");
		Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { MapData.instance.cells[13, 15], MapData.instance.cells[13, 16], MapData.instance.cells[14, 15], MapData.instance.cells[14, 16] });
		Assert.Equal(4, Enumerable.Range(0, MapData.ROWS).Sum(r => Enumerable.Range(0, MapData.COLS).Count(c => MapData.instance.cells[r, c] == 1)));

		// The zombies that come look for a way to it, above the field's top row too.
		Assert.True(RunUntil(() => ZombieSystemManager.instance.zombieList.Count > 0));
		EngineHost.RunFrames(10, Dt);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void ZombiesGoAroundAPlacedDeviceAndAttackIt()
	{
		Battle(setUp: WithBattery);
		Obstacle battery = Find("ObstacleCreater/ObstacleWraper").GetComponentInChildren<Obstacle>();
		float life = battery.life;
		Tap("FightingUI/StartButton");

		// A walker's way down past the device (rows 7 and 8, columns 15 and 16) keeps off its cells.
		AStarPath path = ZombieSystemManager.instance.aStar.GetPathBetween(14, 15, 6, 15, 1, 1);
		Assert.NotNull(path);
		Assert.DoesNotContain(path.nodes, n => n.x >= 7 && n.x <= 8 && n.y >= 15 && n.y <= 16);

		// Zombies go for it and hurt it.
		Assert.True(RunUntil(() => battery.life < life, 10));
		Zombie attacker = ZombieSystemManager.instance.zombieList.Find(z => z.GetComponent<ZombieAttack>().targetObstacle == battery);
		Assert.NotNull(attacker);
		Assert.True(Vector2.Distance(attacker.Position, battery.Position) < 60);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TheRewardWaveComesBeforeTheWin()
	{
		// The third stage, which has a reward wave, reached; life enough for the wave.
		Battle(101103, p => { p.info.Mission.TaskIndex = 3; p.info.HitPoint = 10000; });
		bool? won = null;
		ZombieSystemManager.delegateGameOver += w => won = w;
		Tap("FightingUI/StartButton");
		ZombieSystemManager manager = ZombieSystemManager.instance;

		Assert.True(Fight(() => manager.duringRewardWave, 60));
		Assert.True(manager.currentNumOfZombie >= manager.totalNumOfZombie);
		Assert.Null(won);

		// Reward zombies come during the wave; the win comes after it.
		Assert.True(Fight(() => manager.zombieList.Count > 0, 10));
		Assert.Null(won);
		Assert.True(Fight(() => won != null, 60));
		Assert.True(won);
		Assert.True(manager.rewardWaveEnd);
		Assert.Empty(LoggedExceptions);
	}
}
