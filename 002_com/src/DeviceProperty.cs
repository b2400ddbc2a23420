/*
 * Fills the stat texts of a device card for a given upgrade level and can animate an upgrade. Each
 * stat is its base value plus its growth value times the level, cut to an integer; with
 * needAnimation each stat counts up from its previous level's value in yellow, then all turn back
 * to white. Being an iterator, ShowProperty does nothing unless started as a coroutine, as
 * DeviceItem does.
 */
using UnityEngine;
using System.Collections;

public class DeviceProperty : MonoBehaviour
{
	public GameObject damageIcon;
	public GameObject specialityIcon;
	public GameObject coolingIcon;

	public NativeTextSprite coolingTime;
	public NativeTextSprite cost;
	public NativeTextSprite hp;
	public NativeTextSprite attactRadius;
	public NativeTextSprite attractiveRange;
	public NativeTextSprite speciality;
	public NativeTextSprite damage;


	void Awake()
	{
	}


	public IEnumerator ShowProperty(ScriptableObstacle deviceData, int level = 0, bool needAnimation = false)
	{
		cost.text = deviceData.cost.ToString();
		// Truncation, not rounding: fullLife 100, hpGrowth 12.5 and level 3 give 137.5, shown as
		// 137.
		hp.text = ((int)(deviceData.fullLife + deviceData.hpGrowth * level)).ToString();
		coolingTime.text = ((int)(deviceData.coolingTime + deviceData.cdGrowth * level)).ToString();
		attractiveRange.text = ((int)(deviceData.attractiveZombieRadius + deviceData.arGrowth * level)).ToString();
		attactRadius.text = ((int)(deviceData.attackRegion + deviceData.rangeGrowth * level)).ToString();
		speciality.text = ((int)(deviceData.speciality + deviceData.specialGrowth * level)).ToString();
		damage.text = ((int)(deviceData.damage + deviceData.damageGrowth * level)).ToString();

		// Only the base speciality picks the icon: a device with none shows the cooling icon
		// instead of the speciality icon, whatever its level.
		if(deviceData.speciality == 0)
		{
			specialityIcon.SetActive(false);
			coolingIcon.SetActive(true);
		}
		else
		{
			specialityIcon.SetActive(true);
			coolingIcon.SetActive(false);
		}

		if(needAnimation)
		{
			// Animates from one level below to the current level, so at level 0 the count starts
			// from the base value minus one growth step.
			float from = deviceData.fullLife + deviceData.hpGrowth * (level - 1);
			float to = deviceData.fullLife + deviceData.hpGrowth * level;
			// The callback sets the colour to yellow on each call, keeping the text highlighted
			// while it counts.
			StartCoroutine(AnimationForCoroutine.RoutineValueAnimation(from, to, 1f, (current) => {
				hp.text = ((int)(current)).ToString();
				hp.textMesh.Color = Color.yellow;
			}));
		}

		if(needAnimation)
		{
			float from = deviceData.coolingTime + deviceData.cdGrowth * (level - 1);
			float to = deviceData.coolingTime + deviceData.cdGrowth * level;
			StartCoroutine(AnimationForCoroutine.RoutineValueAnimation(from, to, 1f, (current) => {
				coolingTime.text = ((int)(current)).ToString();
				coolingTime.textMesh.Color = Color.yellow;
			}));
		}

		if(needAnimation)
		{
			float from = deviceData.attractiveZombieRadius + deviceData.arGrowth * (level - 1);
			float to = deviceData.attractiveZombieRadius + deviceData.arGrowth * level;
			StartCoroutine(AnimationForCoroutine.RoutineValueAnimation(from, to, 1f, (current) => {
				attractiveRange.text = ((int)(current)).ToString();
				attractiveRange.textMesh.Color = Color.yellow;
			}));
		}

		if(needAnimation)
		{
			float from = deviceData.attackRegion + deviceData.rangeGrowth * (level - 1);
			float to = deviceData.attackRegion + deviceData.rangeGrowth * level;
			StartCoroutine(AnimationForCoroutine.RoutineValueAnimation(from, to, 1f, (current) => {
				attactRadius.text = ((int)(current)).ToString();
				attactRadius.textMesh.Color = Color.yellow;
			}));
		}

		if(needAnimation)
		{
			float from = deviceData.speciality + deviceData.specialGrowth * (level - 1);
			float to = deviceData.speciality + deviceData.specialGrowth * level;
			StartCoroutine(AnimationForCoroutine.RoutineValueAnimation(from, to, 1f, (current) => {
				speciality.text = ((int)(current)).ToString();
				speciality.textMesh.Color = Color.yellow;
			}));
		}

		if(needAnimation)
		{
			float from = deviceData.damage + deviceData.damageGrowth * (level - 1);
			float to = deviceData.damage + deviceData.damageGrowth * level;
			StartCoroutine(AnimationForCoroutine.RoutineValueAnimation(from, to, 1f, (current) => {
				damage.text = ((int)(current)).ToString();
				damage.textMesh.Color = Color.yellow;
			}));

			// Waits a little longer than the 1-second duration given to each animation before
			// turning all six texts back to white; without needAnimation the method never yields
			// and finishes as soon as it is started.
			yield return new WaitForSeconds(1.1f);
			hp.textMesh.Color = Color.white;
			damage.textMesh.Color = Color.white;
			attactRadius.textMesh.Color = Color.white;
			attractiveRange.textMesh.Color = Color.white;
			coolingTime.textMesh.Color = Color.white;
			speciality.textMesh.Color = Color.white;
		}
	}
}
