/*
 * Asset holding an id and a serialized list of ZombieGroup entries, plus a map editor reference
 * with no public accessor.
 */
using System.Collections.Generic;
using UnityEngine;

public class ScriptableZombieRefresh : ScriptableObject
{

	#region Fields
	[SerializeField]
	private int _id;
	[SerializeField]
	private ZombieEvilMapEditor _mapEditor;
	[SerializeField]
	private List<ZombieGroup> _groups = new List<ZombieGroup> ();
	#endregion
	#region Properties
	public int id
	{
		get { return _id; }
		set { _id = value; }
	}
	
	public List<ZombieGroup> groups
	{
			get { return _groups; }
			set { _groups = value; }
	}
	
	#endregion
}
