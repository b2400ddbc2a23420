/*
 * Routes boss actions to one of three boss prefabs, chosen by _index, which showBoss sets. A
 * lazily created singleton holds the bosses and a health bar, each instantiated from
 * PrefabAssetManager on first use. showBoss tells the UI, shows the chosen boss, raises
 * delegateShowBoss, and two seconds later slides the health bar into view. BossHurt then forwards
 * damage and refreshes the bar from the boss's life percent.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class BossControl : MonoBehaviour {
	
	private static BossControl _instance;
	
	public static BossControl instance
	{
		get
		{
			// The first access creates a new object to hold the component. OnDestroy clears the
			// field, so a later access makes a fresh one.
			if(_instance == null)
			{
				GameObject bossControl = new GameObject("BossControl");
				_instance = bossControl.AddComponent<BossControl>();
			}
			
			return _instance;
		}
	}
	
	public static event Action delegateShowBoss;

	public static event Action delegateHideBoss;
	
	private int _index = 0;
	
	void OnDestroy ()
	{
		_instance = null;
	}
	
	private GameObject _boss0;
	
	private GameObject _boss1;
	
	private GameObject _boss2;
	
	private GameObject _bossBlood;
	
	private GameObject bossBlood
	{
		get
		{
			if(_bossBlood == null)
			{
				_bossBlood = Instantiate(PrefabAssetManager.Load("Local/Boss0/BossBlood",typeof(GameObject),false)) as GameObject;
			}
			return _bossBlood;
		}
	}
	
	private GameObject boss0
	{
		get
		{
			if(_boss0 == null)
			{
				_boss0 = Instantiate(PrefabAssetManager.Load("Local/Boss0/Boss_0",typeof(GameObject),false)) as GameObject;
			}
			return _boss0;
		}
	}
	
	private GameObject boss1
	{
		get
		{
			if(_boss1 == null)
			{
				_boss1 = Instantiate(PrefabAssetManager.Load("External/Boss1/Boss1",typeof(GameObject),true)) as GameObject;
			}
			return _boss1;
		}
	}
	
	private GameObject boss2
	{
		get
		{
			if(_boss2 == null)
			{
				_boss2 = Instantiate(PrefabAssetManager.Load("External/Boss2/Boss2",typeof(GameObject),true)) as GameObject;
			}
			return _boss2;
		}
	}
	
	public GameObject GetBoss ( )
	{
		// Any index other than 0, 1 or 2 gives null here, Vector2.zero from BossPosition, and no
		// action from BossHurt or HideBoss.
		switch(_index)
		{
		case 0:
			return boss0;
		case 1:
			return boss1;
		case 2:
			return boss2;
		default:
			return null;
		}
	}

	public void BossHurt (float damage, BeAttackType type)
	{
		switch(_index)
		{
		case 0:
			boss0.GetComponent<Boss0>().GetHurt(damage,type);
			// The bar is updated after the damage, so it shows the boss's life after this hit.
			bossBlood.GetComponent<BossBlood>().Show(boss0.GetComponent<Boss0>().GetLifePercent());
			break;
		case 1:
			boss1.GetComponent<Boss1>().GetHurt(damage,type);
			bossBlood.GetComponent<BossBlood>().Show(boss1.GetComponent<Boss1>().GetLifePercent());
			break;
		case 2:
			boss2.GetComponent<Boss2>().GetHurt(damage,type);
			bossBlood.GetComponent<BossBlood>().Show(boss2.GetComponent<Boss2>().GetLifePercent());
			break;
		}
	}
	
	public Vector2 BossPosition
	{
		get
		{
			switch(_index)
			{
			case 0:
				return boss0.GetComponent<Boss0>().BossPosition;
			case 1:
				return boss1.GetComponent<Boss1>().BossPosition;
			case 2:
				return boss2.GetComponent<Boss2>().BossPosition;
			default:
				return Vector2.zero;
			}
		}
	}
	
	public void HideBoss ()
	{
		switch(_index)
		{
		case 0:
			boss0.GetComponent<Boss0>().Hide();
			break;
		case 1:
			boss1.GetComponent<Boss1>().Hide();
			break;
		case 2:
			boss2.GetComponent<Boss2>().Hide();
			break;
		}
	}
	
	IEnumerator ShowBlood()
	{
		yield return new WaitForSeconds(2);
		// Starts the bar above the view at y 290 and eases it down 70 units to y 220.
		bossBlood.transform.position = new Vector3(0f,290,-200);
		iTween.MoveBy(bossBlood,iTween.Hash("y",-70,"easetype",iTween.EaseType.easeOutCubic,"time",0.7f));
	}
	
	public void showBoss (bool isMissionZero,int index = 0)
	{
		// Must be set first, since every later call on this controller picks its boss from it.
		_index = index;
		
		GamingUIControler.BossAppear();
		
		switch(index)
		{
		case 0:
			if(isMissionZero)
			{
				boss0.GetComponent<Boss0>().ShowBoss(false,6);
			}
			else
			{
				boss0.GetComponent<Boss0>().ShowBoss(true,0);
			}
			break;
		case 1:
			boss1.GetComponent<Boss1>().Show();
			break;
		case 2:
			boss2.GetComponent<Boss2>().Show();
			break;
		}
		
		if(delegateShowBoss != null)
		{
			delegateShowBoss();
		}
		
		StartCoroutine("ShowBlood");
	}
}
