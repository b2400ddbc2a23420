using UnityEngine;

/// <summary>
/// Device placement before the battle. It lays out the current task's map (its zombie spots and
/// waves are read by ZombieSystemManager) and holds the drag state the placement arrows set.
/// </summary>
public class ObstacleCreater : MonoBehaviour
{
	public enum MoveState
	{
		DirectX,
		DirectY,
	}

	public bool selected;
	public MoveState moveState;

	private ZombieEvilMapEditor _mapEditor;

	/// <summary>
	/// The map of the task, from the map index of the level table.
	/// </summary>
	public ZombieEvilMapEditor mapEditor
	{
		get
		{
			if (_mapEditor == null)
			{
				Object prefab = PrefabAssetManager.Load("Local/Map/Map_" + LevelData.currentLevelData.mapIndex, typeof(GameObject), false);
				GameObject map = Instantiate(prefab) as GameObject;
				map.transform.parent = transform;
				_mapEditor = map.GetComponent<ZombieEvilMapEditor>();
			}
			return _mapEditor;
		}
	}
}
