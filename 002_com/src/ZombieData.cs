/*
 * Loads zombie stats and per-mission zombie lists from tab-separated text assets into static
 * tables. init fills a list of ZombieProperty rows plus two lookups built from the same rows.
 * InitZombieTypesInLevel separately fills the mission-to-types map. Both parsers skip the first
 * line, stop at the first line containing "end", and throw on malformed or duplicate rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ZombieData
{
	private static List<ZombieProperty> _zombieData;

	private static Dictionary<ZombieType, int> _zombieTypeProperties;

	private static Dictionary<string, ZombieProperty> _zombieProperties;

	private static Dictionary<int, List<ZombieType>> _zombieTypesInLevelList;

	public static void InitZombieTypesInLevel()
	{
		ZombieData._zombieTypesInLevelList = new Dictionary<int, List<ZombieType>>();
		TextAsset textAsset = DataAssetManager.Load("Data/ZombieData/MissionZombie", typeof(TextAsset)) as TextAsset;
		if (textAsset != null)
		{
			string text = textAsset.ToString();
			string[] array = text.Split(new char[]
			{
				'\n'
			});
			for (int i = 1; i < array.Length; i++)
			{
				if (array[i].Contains("end"))
				{
					break;
				}
				string[] array2 = array[i].Split(new char[]
				{
					'\t'
				});
				// Example row "3\t1:2:5" maps key 3 to types 1, 2 and 5; a repeated key throws
				// ArgumentException.
				int key = int.Parse(array2[0]);
				string[] array3 = array2[1].Split(new char[]
				{
					':'
				});
				List<ZombieType> list = new List<ZombieType>();
				for (int j = 0; j < array3.Length; j++)
				{
					list.Add((ZombieType)int.Parse(array3[j]));
				}
				ZombieData._zombieTypesInLevelList.Add(key, list);
			}
		}
	}

	public static void init(bool isEditor = true)
	{
		// Returns early only when data is loaded and isEditor is true; isEditor false always
		// reloads through DataAssetManager.
		if (ZombieData._zombieData != null && ZombieData._zombieData.Count != 0 && isEditor)
		{
			return;
		}
		ZombieData._zombieData = new List<ZombieProperty>();
		ZombieData._zombieTypeProperties = new Dictionary<ZombieType, int>();
		ZombieData._zombieProperties = new Dictionary<string, ZombieProperty>();
		TextAsset textAsset;
		if (isEditor)
		{
			textAsset = (Resources.Load("Data/ZombieData/texttest") as TextAsset);
		}
		else
		{
			textAsset = (DataAssetManager.Load("Data/ZombieData/texttest", typeof(TextAsset)) as TextAsset);
		}
		if (textAsset != null)
		{
			string text = textAsset.ToString();
			string[] array = text.Split(new char[]
			{
				'\n'
			});
			for (int i = 1; i < array.Length; i++)
			{
				if (array[i].Contains("end"))
				{
					break;
				}
				string[] array2 = array[i].Split(new char[]
				{
					'\t'
				});
				ZombieProperty zombieProperty = new ZombieProperty();
				zombieProperty.region = (ZombieRegion)int.Parse(array2[0]);
				// The type is the first two columns concatenated, then parsed: "2" and "3" give
				// type 23.
				zombieProperty.type = (ZombieType)int.Parse(array2[0] + array2[1]);
				// The stored value is the repeat count: 0 on a type's first row, then plus one for
				// each further row.
				if (!ZombieData._zombieTypeProperties.ContainsKey(zombieProperty.type))
				{
					ZombieData._zombieTypeProperties.Add(zombieProperty.type, 0);
				}
				else
				{
					ZombieData._zombieTypeProperties[zombieProperty.type]++;
				}
				zombieProperty.index = int.Parse(array2[2]);
				zombieProperty.life = int.Parse(array2[3]);
				zombieProperty.damage = int.Parse(array2[4]);
				zombieProperty.speed = float.Parse(array2[5]);
				zombieProperty.frameRate = float.Parse(array2[6]);
				zombieProperty.armorType = int.Parse(array2[7]);
				ZombieData._zombieData.Add(zombieProperty);
				// The key joins three columns, e.g. "2", "3", "1" gives "231"; a repeated key
				// throws ArgumentException.
				string key = array2[0] + array2[1] + array2[2];
				ZombieData._zombieProperties.Add(key, zombieProperty);
			}
		}
	}

	public static List<ZombieProperty> zombieData
	{
		get
		{
			// Only this getter loads lazily; the others return null until init or
			// InitZombieTypesInLevel has run.
			if (ZombieData._zombieData == null)
			{
				ZombieData.init(true);
			}
			return ZombieData._zombieData;
		}
	}

	public static Dictionary<string, ZombieProperty> zombiePorperties
	{
		get
		{
			return ZombieData._zombieProperties;
		}
	}

	public static Dictionary<ZombieType, int> zombieTypeProperties
	{
		get
		{
			return ZombieData._zombieTypeProperties;
		}
	}

	public static Dictionary<int, List<ZombieType>> zombieTypesInLevelList
	{
		get
		{
			return ZombieData._zombieTypesInLevelList;
		}
	}
}
