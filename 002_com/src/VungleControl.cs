using UnityEngine;

/// <summary>
/// Keeps its object alive across scene loads and offers a static call that shows a Vungle advert.
/// </summary>
public class VungleControl : MonoBehaviour
{
	// Use this for initialization
	
	void Awake () 
	{
		DontDestroyOnLoad(this.gameObject);
	}

	public static void Show()
	{
		VunglePlugin.DisplayAdvert();
	}
}
