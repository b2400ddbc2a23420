/*
 * Main-menu entrance for the Halloween event. Awake hides the object when the event is closed;
 * otherwise it starts looping decorations: rotating gates, a fading light and a jumping pumpkin.
 * Each frame, Update swings the two bats around the entrance. A tap loads the Halloween assets in
 * a coroutine. If the local asset version then differs from the expected one, the game restarts
 * through the bootstrap scene; otherwise the Halloween window opens.
 */
using UnityEngine;
using System.Collections;

public class HalloweenEntrance : BaseMonoBehaviour {
	
	public GameObject[] gates = new GameObject[6];
	public GameObject pumpkin;
	public GameObject light;
	public GameObject bat1;
	public GameObject bat2;
	
	private Vector3[] _path1;
	private Vector3[] _path2;
	private GameObject halloweenWindow;
	
	
	// Use this for initialization
	void Awake () {
		// CheckLock deactivates this object when the event is closed, so the animations start only
		// when it is open.
		if(!CheckLock())
		{
			PlayAnimation();
		}
		
		touchableObject.SetClickEvent((w)=>
		{	
			// A finger that moved more than 20 units between press and release counts as a drag
			// and is ignored.
			if(Vector2.Distance(w.downPosition, w.position) > 20)
				return;
			SoundManager.GetInstance().Play("tec_building_click");
			HandleCheckVersion();
		});
	}
	
	
	
	void HandleCheckVersion()
	{
		// While this callback is set, each download notice restarts the check. The coroutine is
		// started by name because StopCoroutine with a string stops only coroutines started that
		// way.
		DynamicResources.downloadCallBack = ()=>{
			MainThreadRunner.StopAllCoro();
			StopCoroutine("CheckAssetsAndOpen");
			StartCoroutine("CheckAssetsAndOpen");
		};	
		StartCoroutine("CheckAssetsAndOpen");
	}
	
	IEnumerator CheckAssetsAndOpen()
	{
		// The flag stays raised only while LoadHalloweenAssets runs.
		AssetDownLoadControl.downLoadRussiaAssetsInGame = true;
		
		yield return AssetDownLoadControl.LoadHalloweenAssets();
		
		AssetDownLoadControl.downLoadRussiaAssetsInGame = false;
		// On a version mismatch the game reloads through the bootstrap scene instead of opening a
		// window over stale assets.
		if(DynamicResources.loaclHalloweenAssetsVersion != AssetDownLoadControl.halloweenVersion)
		{
			LoadingView.LoadLevelAsync(SceneType.BootStrap);
		}else
		{ 
			OpenHalloween() ;
		}
		// Cleared here so later downloads no longer restart this check.
		DynamicResources.downloadCallBack = null;
	}
	
	void OpenHalloween()
	{
	   	halloweenWindow =  Instantiate(PrefabAssetManager.Load("Local/Prefabs/UI/MainMenu/HalloweenWindow", typeof(GameObject), false))as GameObject;
    	halloweenWindow.GetComponent<HalloweenWindow>().Show();
	}
	
	
	
  
	void PlayAnimation()
	{
		// iTween RotateBy counts turns, so gate 0 makes one full turn every 5 seconds. The first
		// four gates turn one way and the last two the other, each at its own period.
		iTween.RotateBy(gates[0], iTween.Hash("z",-1, "time" , 5, "easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.loop));
		iTween.RotateBy(gates[1], iTween.Hash("z",-1, "time" , 6.6f, "easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.loop));
		iTween.RotateBy(gates[2], iTween.Hash("z",-1, "time" , 3.3f, "easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.loop));
		iTween.RotateBy(gates[3], iTween.Hash("z",-1, "time" , 20, "easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.loop));		
		iTween.RotateBy(gates[4], iTween.Hash("z",1, "time" , 10, "easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.loop));
		iTween.RotateBy(gates[5], iTween.Hash("z",1, "time" , 3.3f, "easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.loop));
		
		StartCoroutine(LightFade());
		
		StartCoroutine(PumpkinJump());
	}
	
	IEnumerator LightFade()
	{
		while(true)
		{
			// Each step is awaited, so the light fades from 1 to 0 over 0.6 seconds, holds for 0.6
			// seconds, then fades back in over 0.6 seconds.
			yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(light.transform,0.6f,1,0));
			yield return new WaitForSeconds(0.6f);
			yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(light.transform,0.6f,0,1));
		}
	}

    IEnumerator BatFly()
	{
		_path1 = new Vector3[]{
			transform.position + new Vector3(-40,0,-10),
			transform.position + new Vector3(0,40,-10),
			transform.position + new Vector3(40,0,-10),
			transform.position + new Vector3(0,-40,-10)};
		
		_path2 = new Vector3[]{
			transform.position + new Vector3(40,0,-10),
			transform.position + new Vector3(0,40,-10),
			transform.position + new Vector3(-40,0,-10),
			transform.position + new Vector3(0,-40,-10)};
		
		while(true)
		{
			iTween.MoveTo(bat1,iTween.Hash("path",_path1,"time",2f,"easetype",iTween.EaseType.linear));
			
			iTween.MoveTo(bat2,iTween.Hash("path",_path2,"time",2f,"easetype",iTween.EaseType.linear));
			
			yield return new WaitForSeconds(2);
		}
	}
	
	IEnumerator PumpkinJump()
	{
		while(true)
		{
			// One cycle rises 20 units in 0.2 seconds and falls 20 in 0.2 seconds. The shake
			// starts 0.15 seconds into the fall, then a 2 second pause follows, so each loop lasts
			// about 2.35 seconds.
			iTween.MoveBy(pumpkin,iTween.Hash("y",20,"time",0.2f,"easetype",iTween.EaseType.linear ));
			
			yield return new WaitForSeconds(0.2f);
			
			iTween.MoveBy(pumpkin,iTween.Hash("y",-20,"time",0.2f,"easetype",iTween.EaseType.linear ,"oncomplete" , "OnJumpComplete","oncompletetarget" , gameObject));
			
			yield return new WaitForSeconds(0.15f);
			
			iTween.ShakeRotation(pumpkin,iTween.Hash("z",10,"time",0.5f));
			
			yield return new WaitForSeconds(2f);
		}
	}
	
	void OnJumpComplete()
	{
		// Snapping to a fixed local spot after each fall makes every jump end at the same place.
		pumpkin.transform.localPosition = new Vector3(0f,-50f,-8f);
	}
	
	bool CheckLock()
	{
		if(!GameGlobal.isHalloweenOpen)
		{
			gameObject.SetActive(false);
			return true;
		}
		return false;
	}
	
	void Update()
	{
		// At 180 degrees per second each bat circles the entrance once every 2 seconds, and the
		// two bats go in opposite directions.
		bat1.transform.RotateAround(transform.position ,new Vector3(0,0,1),180 * Time.deltaTime);
		bat2.transform.RotateAround(transform.position ,new Vector3(0,0,1),-180 * Time.deltaTime);
	}
}
