/*
 * Runs one liquid pool's life. StartDamage resets alpha and starts a coroutine that raises
 * delegateOnCreate ten times, half a second apart. It then lowers the sprite's alpha by 0.1 every
 * 0.1 seconds, returns the object to ZombieFactory and clears every handler.
 */
using UnityEngine;
using System.Collections;

public class ZombieLiquied : MonoBehaviour
{
	private int _count;
	private Sprite _sprite;
	private float _alpha = 1;
	Sprite sprite
	{
		get
		{
			if( _sprite == null)
			{
				_sprite = GetComponent<Sprite>();
			}
			return _sprite;
		}
	}

    public event System.Action delegateOnCreate;
	
	public void StartDamage()
	{
		_alpha = 1;
		StartCoroutine("LiquidAttack");
	}

	IEnumerator LiquidAttack()
	{
		_count = 0;
		while( _count < 10)
		{
			if( delegateOnCreate != null)
			{
				delegateOnCreate();
			}
			_count++;
			yield return new WaitForSeconds(0.5f);
		}
		while( _alpha > 0)
		{
			sprite.meshWrapper.Color = new Color(1,1,1,_alpha);
			yield return new WaitForSeconds(0.1f);
			_alpha -= 0.1f;
		}

        ZombieFactory.instance.DestroyZombieLiquid(this.gameObject);

		delegateOnCreate = null;
	}
}
