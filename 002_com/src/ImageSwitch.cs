/*
 * Shows a texture region on this object's Sprite component, picked by index from icons or passed
 * in directly, and remembers that region and whether SetFBImage applied it.
 */
using System.Collections.Generic;
using UnityEngine;

public class ImageSwitch : MonoBehaviour 
{
	public List<TextureRegion> icons;

	private TextureRegion	_imageTextureRegion;
	private bool			_isFacebookImage;
	private Sprite			_sprite;
	
	private Sprite sprite
	{
		get
		{
			if (_sprite == null)
			{
				_sprite	=	GetComponent<Sprite>();
			}
			return _sprite;
		}
	}
	
	public void SetImage(int imageIndex)
	{
		// imageIndex must lie in 0 to icons.Count minus 1, otherwise the list throws before the
		// sprite changes.
		_imageTextureRegion	=	icons[imageIndex];
		sprite.SetImageRegion(icons[imageIndex]);
		_isFacebookImage	=	false;
	}
	
	public void SetFBImage(TextureRegion textureRegion)
	{
		_imageTextureRegion	=	textureRegion;
		sprite.SetImageRegion(textureRegion);
		_isFacebookImage	=	true;
	}
	
	public TextureRegion	imageTextureRegion
	{
		get { return _imageTextureRegion; }
	}
	
	public bool				isFacebookImage
	{
		get { return _isFacebookImage; }
		set { _isFacebookImage  = 	value; }
	}
}
