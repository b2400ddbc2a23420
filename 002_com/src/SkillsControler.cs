using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The hero's four skill buttons (SkillView fills each one): 0 stops every zombie for a while, 1 puts
/// the protective cover on the hero, 2 blows up every zombie on the screen, 3 runs the helper's title
/// skill. A used skill starts filling again.
/// </summary>
public class SkillsControler : MonoBehaviour
{
	public TouchableObject[] skills;
	public GameObject protectiveCover;
	public GameObject gunStrengthenAnimation2;
	public Hero hero;

	private void Awake()
	{
		protectiveCover.SetActive(false);
		for (int i = 0; i < skills.Length; i++)
		{
			int index = i;
			skills[index].SetClickEvent(() =>
			{
				SoundManager.GetInstance().Play("common_click");
				UseSkill(index);
				skills[index].GetComponent<SkillView>().ResetSkill();
			});
		}
	}

	private void UseSkill(int index)
	{
		switch (index)
		{
			case 0:
				StartCoroutine(FreezeZombies(5));
				break;
			case 1:
				StartCoroutine(ProtectiveCover(10));
				break;
			case 2:
				foreach (Zombie zombie in new List<Zombie>(ZombieSystemManager.instance.zombieList))
				{
					ExplosionPoolManager.instance.CreateExplosion(zombie.transform.position, 100);
					zombie.Hurt(500, BeAttackType.Hurl);
				}
				BackgroundController.Shake();
				break;
			case 3:
				// The title's active skill, with the helper's title level (ConstantData.titleInitiativeData rows).
				if (GameGlobal.helpTitle == TitleType.Soldier)
				{
					hero.StrenthenGun();
				}
				else if (GameGlobal.helpTitle == TitleType.Doctor)
				{
					Hero.life = Mathf.Min(Hero.lifeMax, Hero.life + ConstantData.titleInitiativeData[3, 0] + (GameGlobal.helpTitleLevel - 1) * ConstantData.titleInitiativeData[3, 1]);
				}
				break;
		}
	}

	private IEnumerator FreezeZombies(float time)
	{
		List<Zombie> zombies = new List<Zombie>(ZombieSystemManager.instance.zombieList);
		foreach (Zombie zombie in zombies)
		{
			zombie.Pause();
		}
		yield return new WaitForSeconds(time);
		foreach (Zombie zombie in zombies)
		{
			if (ZombieSystemManager.instance.zombieList.Contains(zombie))
			{
				zombie.Resume();
			}
		}
	}

	/// <summary>
	/// After a revive the hero is covered for a moment.
	/// </summary>
	public void ProtectOpen()
	{
		StartCoroutine(ProtectiveCover(3));
	}

	/// <summary>
	/// The hero takes no damage for the given seconds.
	/// </summary>
	public IEnumerator ProtectiveCover(float time)
	{
		Hero.isProtected = true;
		protectiveCover.SetActive(true);
		yield return new WaitForSeconds(time);
		Hero.isProtected = false;
		protectiveCover.SetActive(false);
	}
}
