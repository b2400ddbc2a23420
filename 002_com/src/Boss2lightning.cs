/*
 * Animates one lightning strike. Show places the object, shows the flying sprite and moves it
 * linearly to a fixed target in half a second. iTween then calls EndOfItween by name, which swaps
 * to the hit animation and shakes the background. When the hit animation ends, the whole object is
 * deactivated.
 */
using UnityEngine;

public class Boss2lightning : MonoBehaviour {
	
	private GameObject _hit;
	
	private GameObject _fly;
	
	private Vector3 _targetPosition = new Vector3(0,-200,-200);
	
	void Awake ()
	{
		_hit = transform.Find("Boss2lightninghit").gameObject;
		_fly = transform.Find("Boss2lightningfly").gameObject;
		gameObject.SetActive(false);
		
		_hit.GetComponent<SpriteAnimation>().delegateSequenceEnd = delegate(string name)
		{
			gameObject.SetActive(false);
		};
		
		Show(new Vector3(200,0,-200));
	}
	
	public void Show (Vector3 position)
	{
		gameObject.SetActive(true);
		gameObject.transform.position = position;
		_hit.SetActive(false);
		_fly.gameObject.SetActive(true);
		iTween.MoveTo(gameObject, iTween.Hash("position",_targetPosition,"easetype",iTween.EaseType.linear,"oncomplete","EndOfItween","time",0.5f));
	}
	
	void EndOfItween ()
	{
		_fly.gameObject.SetActive(false);
		_hit.SetActive(true);
		_hit.GetComponent<SpriteAnimation>().Play();
		BackgroundController.Shake();
	}
	
	public void SetVisible (bool isvisible)
	{
		gameObject.SetActive(isvisible);
	}
}
