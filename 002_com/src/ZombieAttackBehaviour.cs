/*
 * Empty class that holds no state, only a constructor.
 */
using UnityEngine;

public class ZombieAttackBehaviour
{
	public ZombieAttackBehaviour ()
	{
	}
}
