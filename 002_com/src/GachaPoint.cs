using System.Collections;
using UnityEngine;

/// <summary>
/// One light on the border of the casino board. LightAnimation blinks it while the highlight runs;
/// SetState fixes it on or off and stops the blinking.
/// </summary>
public class GachaPoint : MonoBehaviour
{
	public GameObject lightOn;

	private bool _isOn;
	private bool _isBlinking;

	public void SetState(bool isOn)
	{
		_isBlinking = false;
		_isOn = isOn;
		lightOn.SetActive(isOn);
	}

	public IEnumerator LightAnimation()
	{
		_isBlinking = true;
		while (_isBlinking)
		{
			_isOn = !_isOn;
			lightOn.SetActive(_isOn);
			yield return new WaitForSeconds(0.1f);
		}
	}
}
