/*
 * Gives a zombie a random head and body look and keeps the head animation in step with the body.
 * Awake sets the zombie's delegateInit to Init, which shows one random head and, when body sets
 * exist, picks one at random. Each frame, when the body's sequence name changes, the head plays
 * the sequence of that name.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZombieNormalComponentContral : MonoBehaviour
{
	public List<FrameSequences> bodys;
	public List<SpriteAnimation> heads;

	private SpriteAnimation _head;
	private SpriteAnimation _body;
	private Zombie _zombie;
	private int _headIndex;
	private string _lastSequenceName = string.Empty;

	void Awake()
	{
		zombie.delegateInit = Init;
	}

	Zombie zombie
	{
		get
		{
			if( _zombie == null)
			{
				_zombie = GetComponent<Zombie>();
			}
			return _zombie;
		}
	}
	
	SpriteAnimation body
	{
		get
		{
			if( _body == null)
			{
				_body = GetComponent<SpriteAnimation>();
			}
			return _body;
		}
	}

	public SpriteAnimation head
	{
		get
		{
			return _head;
		}
	}

	void Init()
	{
		for( int i = 0; i < heads.Count; i++)
		{
			heads[i].gameObject.SetActive(false);
		}
		// Clearing the name makes the next Update replay the body's current sequence on the new
		// head.
		_lastSequenceName = string.Empty;

		// Needs at least one head: with none, the index is 0 and heads[0] throws.
		_headIndex = Random.Range(0, heads.Count);
		_head = heads[_headIndex];
		_head.gameObject.SetActive(true);
		_head.frameDuration = zombie.normalFrameRate;
		if( bodys.Count > 0)
		{
			body.sequences = bodys[Random.Range( 0, bodys.Count)];
		}
	}

	void HeadControl( int index)
	{
		if( body.currentSequenceName != _lastSequenceName)
		{
			_lastSequenceName = body.currentSequenceName;
			heads[index].Play(_lastSequenceName, SpriteAnimation.PlayMode.Content);
		}
	}

	void Update()
	{
		HeadControl( _headIndex);
	}
}
