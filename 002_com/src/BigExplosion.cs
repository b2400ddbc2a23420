using UnityEngine;

/// <summary>
/// A pooled explosion (ExplosionPoolManager): sized by its radius, it plays once and then switches
/// itself off, which returns it to the pool.
/// </summary>
[RequireComponent(typeof(SpriteAnimation))]
public class BigExplosion : MonoBehaviour
{
	public void Initial(float radius)
	{
		transform.localScale = new Vector3(radius / 100, radius / 100, 1);
		SpriteAnimation animation = GetComponent<SpriteAnimation>();
		animation.delegateSequenceEnd = name => gameObject.SetActive(false);
		animation.Play(null, SpriteAnimation.PlayMode.Once);
		SoundManager.GetInstance().Play("explosion", 1);
	}
}
