/*
 * Indexes the inspector-assigned MaterialNormal array by id for lookup, and maps an id to a
 * description string by its hundreds digit.
 */
using UnityEngine;
using System.Collections.Generic;

public class MaterialManager : MonoBehaviour {

	public MaterialNormal[] normalMaterialObject;


	private Dictionary<int ,MaterialNormal> _normalMaterialDic;



	void Awake () {
		initialDic();
	}

	void initialDic(){
		_normalMaterialDic = new Dictionary<int, MaterialNormal>();
		foreach (var i in normalMaterialObject) {
			// Dictionary.Add throws on a duplicate id.
			_normalMaterialDic.Add(i.id,i);		
		}

	}

	public static string GetNormalMaterialDes(int id){
		// Uses the hundreds digit: id 2345 → 345 → index 3.
		return StaticData.textSettings.MATERIAL_GET_ARRAY[id % 1000 / 100];
	}

	public MaterialNormal GetNormalMaterialById(int id){

		if (_normalMaterialDic == null) {
			initialDic();		
		}

		if (_normalMaterialDic.ContainsKey(id)) {
			return _normalMaterialDic[id];		
		}

		Debug.LogError("Cannot find Normal:" + id);
		return null;


	}
}
