/*
 * Sets the player avatar on Awake. It uses the Facebook picture at 0.55 scale when the player
 * logged in with Facebook and the picture is loaded. Otherwise it uses a preset image chosen by
 * the default image index, at 0.5 scale.
 */
using UnityEngine;

public class HeroImage : MonoBehaviour {
	private Sprite _image;
	
	public TextureRegion[] images = new TextureRegion[4];

	private Sprite image
	{
		get{
			// The Sprite is fetched on first use and cached.
			if(_image==null)
			{
				_image = this.GetComponent<Sprite>();
			}	
			return _image;
		}
	}
	
	// Use this for initialization
	void Awake ()
	{
		if(NetWorkData.facebookLogin == 1 && NetWorkData.FBImage != null)
		{
			TextureRegion textureRegion = new TextureRegion();
			textureRegion.Init(NetWorkData.FBImage,ShaderAssetManager.GetShader("UnlitTransparentVertexColor"));
			image.SetImageRegion(textureRegion);
		
			image.transform.localScale = new Vector3(0.55f,0.55f,1.0f);
		}
		else
		{
			image.transform.localScale = new Vector3(0.5f,0.5f,1.0f);
			image.SetImageRegion(images[UserInformation.defaultImageIndex]);	
		}
	}
}
