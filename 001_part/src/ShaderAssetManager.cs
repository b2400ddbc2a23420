/*
 * Caches shaders by short name, finding each under the "Lantevan2D/" prefix, and hands them to
 * sprites or to asset loading.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's shaders by short name (the shader's own name is "Lantevan2D/" + the short name).
/// </summary>
public static class ShaderAssetManager
{
	static readonly Dictionary<string, Shader> _shaders = new Dictionary<string, Shader>();
	
	public static Shader GetShader( string name )
	{
		Shader shader;
		// A cached entry that is null is looked up again, so a shader that was not found is
		// retried on each call.
		if( !_shaders.TryGetValue( name, out shader ) || shader == null )
		{
			shader = Shader.Find( "Lantevan2D/" + name );
			_shaders[name] = shader;
		}
		return shader;
	}
	
	
	public static UnityEngine.Object Load( string name, Type type )
	{
		// Shaders go through the name cache; every other type loads from Resources at that path.
		if( type == typeof(Shader) )
			return GetShader( name );
		return Resources.Load( name, type );
	}
	
	
	public static void ChangeSpriteShader( Sprite sprite, string name )
	{
		sprite.shader = GetShader( name );
	}
	
	
	public static void ChangeSpriteShader( Sprite sprite, ShaderName name )
	{
		// The enum member's name is the short name: ShaderName.GreyScale looks up
		// "Lantevan2D/GreyScale".
		ChangeSpriteShader( sprite, name.ToString() );
	}
}
