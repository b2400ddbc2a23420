using System;
using UnityEngine;

/// <summary>
/// A button on the TouchableObject of its object: delegateDownEvent when a touch goes down on it,
/// delegateUpEvent when that touch comes up again (wherever it is then).
/// </summary>
[AddComponentMenu("2D/UI/Button")]
[RequireComponent(typeof(TouchableObject))]
public class BaseButton : BaseMonoBehaviour
{
	public Action delegateDownEvent;
	public Action delegateUpEvent;
	
	void Awake()
	{
		touchableObject.delegateOnDown += OnDown;
		touchableObject.delegateOnUp += OnUp;
	}
	
	
	void OnDestroy()
	{
		if( touchableObject != null )
		{
			touchableObject.delegateOnDown -= OnDown;
			touchableObject.delegateOnUp -= OnUp;
		}
	}
	
	
	void OnDown( TouchWrapper touch )
	{
		if( enabled && delegateDownEvent != null )
			delegateDownEvent();
	}
	
	
	void OnUp( TouchWrapper touch )
	{
		if( enabled && delegateUpEvent != null )
			delegateUpEvent();
	}
}
