/*
 * Holds one friend entry's display: name and level labels plus an avatar image. Plain properties
 * store a Facebook name, image URL and flag for callers to read later. SetImage and SetFBImage
 * both go through the ImageSwitch and rescale it, to 0.51 for indexed images and 1.2 for Facebook
 * textures.
 */
using UnityEngine;

public class  FriendUnit : MonoBehaviour {

	public NativeTextSprite userName;
	public NativeTextSprite userLevel;
	
	public ImageSwitch image;
	private string _fbname;
	private int _imageIndex;
	private bool _isFacebook;
	private string _fbImageUrl;
	
	public string FBName
	{
		get{
			return _fbname;
		}
		set
		{
			_fbname =value;
		}
	}
	
	
	public string Name
	{
		get{
			return userName.text;
		}
		set
		{
			userName.text =value;
		}
	}
	
	 
	public string FBImageUrl
	{
		get{
			return _fbImageUrl;
		}
		set
		{
			_fbImageUrl =value;
		}
	}
	
	public bool IsFacebook
	{
		get{
			return _isFacebook;
		}
		set
		{
			_isFacebook =value;
		}
	}
	
	
	public string Level
	{
		get{
			return userLevel.text;
		}
		set
		{
			// The setter writes "Lv." with no space, while initial writes "Lv. " with a space; a
			// value of 5 shows as "Lv.5" here.
			userLevel.text ="Lv."+value;
		}
	}
	
	void Awake () {
	}
	
	public void initial(com.lantevan.Friend.FriendInfo friend)
	{
		userName.text = friend.NickName;
		userLevel.text ="Lv. "+friend.Level.ToString();
	}
	
	
	public void SetImage(int index)
	{
		image.SetImage(index);
		image.transform.localScale = new Vector3(0.51f,0.51f,1);
	}
	
	public void SetFBImage(TextureRegion fbimage)
	{
		image.SetFBImage(fbimage);
		image.transform.localScale = new Vector3(1.2f,1.2f,1);
	}
}
