/*
 * Parses a tab-separated text asset into a static map from an integer key to a list of integers.
 * Init must run before the dictionary is read, and each call replaces it. It skips the first row,
 * stops at any row containing "end", and a repeated key makes Add throw.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RewardWaveData
{
	private static Dictionary<int, List<int>> _rewardWaveDictionary;

	public static Dictionary<int, List<int>> rewardWaveDictionnary
	{
		get { return RewardWaveData._rewardWaveDictionary; }
	}

	public static void Init()
	{
		RewardWaveData._rewardWaveDictionary = new Dictionary<int, List<int>>();
		
		TextAsset textAsset = DataAssetManager.Load("Data/RewardWaveData/RewardWavePoint", typeof(TextAsset)) as TextAsset;
		
		if (textAsset != null)
		{
			string s = textAsset.ToString();
			string[] array = s.Split(new char[]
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
				int key = int.Parse(array2[0]);
				// For a row "3\t10:20:5", key 3 maps to the list [10, 20, 5].
				string[] array3 = array2[1].Split(new char[]
				{
					':'
				});
				List<int> list = new List<int>();
				for (int j = 0; j < array3.Length; j++)
				{
					list.Add(int.Parse(array3[j]));
				}
				RewardWaveData._rewardWaveDictionary.Add(key, list);
			}
		}
	}
}
