using System;
using com.lantevan.battle;
using UnityEngine;
using Xunit;

public class BattleZombieTests
{
	const float Dt = 0.05f;

	public BattleZombieTests()
	{
		TestWorld.Reset();
		TestWorld.BindData();
	}

	// The battle scene of a task as the start builds it, over the shipped data, run until its pools are made.
	static void StartScene(int taskId)
	{
		GameGlobal.currentTaskID = taskId;
		GameGlobal.missionType = MissionType.KeyMission;
		MissionData.currentSeries = 1;
		Player.Scenes.Build("Test_Qi");
		EngineHost.RunFrames(3, Dt);
		Hero.lifeMax = 1000;
		Hero.life = 1000;
	}

	// A 1x2 structure of the player's whose bottom-left cell is (row, col).
	static Obstacle PlaceObstacle(int row, int col, int life)
	{
		ScriptableObstacle data = ScriptableObject.CreateInstance(typeof(ScriptableObstacle)) as ScriptableObstacle;
		data.fullLife = life;
		data.sizeI = 1;
		data.sizeJ = 2;
		data.campType = CampType.Player;
		Obstacle obstacle = new GameObject("Obstacle").AddComponent<Obstacle>();
		obstacle.obstacleData = data;
		obstacle.initialData(0);
		obstacle.Position = MapData.IJToXY(row, col) + new Vector2(MapData.size.x / 2, 0);
		return obstacle;
	}

	static bool RunUntil(Func<bool> done, float seconds)
	{
		for (float t = 0; t < seconds; t += Dt)
		{
			if (done()) return true;
			EngineHost.RunFrame(Dt);
		}
		return done();
	}

	[Fact]
	public void ZombieWalksToTheNearestObstacleHurtsItAndThenTheNext()
	{
		StartScene(101101);
		Obstacle near = PlaceObstacle(8, 14, 60);
		Obstacle far = PlaceObstacle(2, 2, 60);
		EngineHost.RunFrame(Dt);
		Assert.Equal(1, MapData.instance.cells[8, 15]);
		ZombieSystemManager.instance.ResetMapData();

		Zombie zombie = ZombieAppear.Instance.AppearZombieByPosition(MapData.IJToXY(14, 15), ZombieType.Normal_0_1001, 1);
		Assert.Contains(zombie, ZombieSystemManager.instance.zombieList);
		float startDistance = Vector2.Distance(zombie.Position, near.Position);

		Assert.True(RunUntil(() => near.life < 60, 30));
		Assert.Same(near, zombie.GetComponent<ZombieAttack>().targetObstacle);
		Assert.True(Vector2.Distance(zombie.Position, near.Position) < startDistance);
		Assert.True(Vector2.Distance(zombie.Position, near.Position) < 40);
		Assert.Equal(60, far.life);

		// Destroyed, it frees its cells and the zombie goes for the other one.
		Assert.True(RunUntil(() => !MapData.instance.obstacles.Contains(near), 30));
		Assert.Equal(0, MapData.instance.cells[8, 15]);
		Assert.True(RunUntil(() => far.life < 60, 40));
		Assert.Same(far, zombie.GetComponent<ZombieAttack>().targetObstacle);
	}

	[Fact]
	public void PathGoesAroundStructuresAndNoneReachesAWalledCell()
	{
		MapData map = new MapData();
		for (int col = 0; col < MapData.COLS - 1; col++) map.cells[7, col] = 1;
		AStar aStar = new AStar(map, MapData.ROWS, MapData.COLS);

		AStarPath path = aStar.GetPathBetween(14, 0, 0, 0, 1, 1);
		Assert.Equal(new Vector2(0, 0), path[path.Count - 1]);
		Assert.Contains(new Vector2(7, 30), path.nodes);
		foreach (Vector2 node in path.nodes) Assert.True(AStar.isWalkNode(map.cells[(int)node.x, (int)node.y]));
		Assert.Equal(14 + 30 + 30 + 1, path.Count);

		// A walker two columns wide doesn't fit through the one-cell gap.
		Assert.Null(aStar.GetPathBetween(14, 0, 0, 0, 2, 1));
		Assert.Null(aStar.GetPathBetween(14, 0, 7, 3, 1, 1));
	}

	[Fact]
	public void BattleIsLostWhenZombiesAtTheWallTakeTheHerosLife()
	{
		StartScene(101101);
		bool? won = null;
		// TestWorld.Reset drops this handler before the next test.
		ZombieSystemManager.delegateGameOver += w => won = w;
		GamingUIControler.StartGame();
		Hero.life = 20;
		Assert.True(RunUntil(() => Hero.life < 20, 60));
		Assert.Null(won);
		Assert.True(RunUntil(() => won != null, 30));
		Assert.False(won.Value);
		Assert.True(Hero.life <= 0);
		Assert.True(GameFlag.isGameOver);
	}

	[Fact]
	public void BattleIsWonWhenTheLastPlannedZombieDies()
	{
		StartScene(101101);
		bool? won = null;
		// TestWorld.Reset drops this handler before the next test.
		ZombieSystemManager.delegateGameOver += w => won = w;
		GamingUIControler.StartGame();
		ZombieSystemManager manager = ZombieSystemManager.instance;
		Assert.Equal(8, manager.totalNumOfZombie);
		// Every zombie dies as it comes, but the last one.
		Assert.True(RunUntil(() =>
		{
			if (manager.currentNumOfZombie < manager.totalNumOfZombie)
				while (manager.zombieList.Count > 0) manager.zombieList[0].Hurt(100000, BeAttackType.Normal);
			return manager.currentNumOfZombie >= manager.totalNumOfZombie && manager.zombieList.Count > 0;
		}, 60));
		EngineHost.RunFrames(5, Dt);
		Assert.Null(won);

		while (manager.zombieList.Count > 0) manager.zombieList[0].Hurt(100000, BeAttackType.Normal);
		EngineHost.RunFrame(Dt);
		Assert.True(won);
		Assert.True(GameFlag.isGameOver);
	}

	[Fact]
	public void RewardWaveComesBeforeTheWin()
	{
		StartScene(101103);
		bool? won = null;
		// TestWorld.Reset drops this handler before the next test.
		ZombieSystemManager.delegateGameOver += w => won = w;
		GamingUIControler.StartGame();
		ZombieSystemManager manager = ZombieSystemManager.instance;
		Func<bool> killAll = () =>
		{
			while (manager.zombieList.Count > 0) manager.zombieList[0].Hurt(100000, BeAttackType.Normal);
			return manager.duringRewardWave;
		};
		Assert.True(RunUntil(killAll, 60));
		Assert.True(manager.currentNumOfZombie >= manager.totalNumOfZombie);
		Assert.Null(won);

		// Reward zombies come during the wave; the win comes after it.
		Assert.True(RunUntil(() => manager.zombieList.Count > 0, 10));
		Assert.Null(won);
		Assert.True(RunUntil(() => { killAll(); return won != null; }, 60));
		Assert.True(won);
		Assert.True(manager.rewardWaveEnd);
	}
}
