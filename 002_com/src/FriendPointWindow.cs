/*
 * Shows a popup that, when Show is called, activates itself, moves to a fixed position, scales in
 * and fills two labels from static user data. The close button wired in Awake hides it again.
 */
using UnityEngine;

public class  FriendPointWindow : MonoBehaviour {
	public NativeTextSprite inviteCount;
	public NativeTextSprite friendPoint;
	
	public TouchableObject closeButton;
	
	
	void Awake()
	{
		// Registered once in Awake, so every later Show reuses the same close handler.
		closeButton.SetClickEvent(()=>
		                    {
			gameObject.SetActive(false);
		});
	}
	
	public void Show()
	{
		gameObject.SetActive(true);
		
		gameObject.transform.position = new Vector3(0,0,-435);
		
		StartCoroutine(AnimationForCoroutine.AnimationOnItweenScale(gameObject,0.5f,1f,1));
		
		
		inviteCount.text = "Congratulations! You have been used by "+UserInformation.carryTimes+" times since last login time.";
		AnimationForCoroutine.GetPlusStringByTotal(inviteCount,450f);
		friendPoint.text = UserInformation.friendPoints.ToString();
	}
}
