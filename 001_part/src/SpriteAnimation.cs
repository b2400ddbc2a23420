using System;
using UnityEngine;

/// <summary>
/// Plays the frames of a FrameSequences sequence on the Sprite of its object, one frame every
/// frameDuration seconds of game time. delegateSequenceMiddle gets the index of each frame as it is
/// shown; delegateSequenceEnd gets the sequence's name each time its last frame has run out (every
/// pass when looping). Enabling the object replays the current sequence from its first frame, unless
/// the animation was stopped.
/// </summary>
[AddComponentMenu("2D/Sprite Animation")]
[RequireComponent(typeof(Sprite))]
public class SpriteAnimation : BaseMonoBehaviour
{
	public enum PlayMode
	{
		LOOP,
		Once,
		// The same as Once.
		PlayOnce = Once,
		// Loops, going on from the frame index and time of the sequence played before.
		Content
	}
	
	public FrameSequences sequences;
	public float frameDuration = 0.1f;
	
	public Action<string> delegateSequenceEnd;
	public event Action<int> delegateSequenceMiddle;
	
	string _name;
	PlayMode _mode = PlayMode.LOOP;
	int _frame;
	float _time;
	bool _playing;
	bool _stopped;
	bool _frameReported;
	// Changes on every Play and Stop, so a step can tell that a handler has played something else.
	int _version;
	
	public string currentSequenceName
	{
		get { return _name; }
	}
	
	
	void OnEnable()
	{
		if( !_stopped && ( _name != null || sequences != null ) )
			Play( _name, _mode == PlayMode.Content ? PlayMode.LOOP : _mode );
	}
	
	
	/// <summary>
	/// Replays the current sequence (the first one before any) from its first frame.
	/// </summary>
	public void Play()
	{
		Play( _name, _mode == PlayMode.Content ? PlayMode.LOOP : _mode );
	}
	
	
	public void Play( string sequenceName )
	{
		Play( sequenceName, PlayMode.LOOP );
	}
	
	
	public void Play( string sequenceName, PlayMode mode )
	{
		FrameSequences.Sequence seq = sequences == null ? null : sequences.Find( sequenceName );
		if( sequenceName == null && seq != null )
			sequenceName = seq.name;
		
		bool carryOn = mode == PlayMode.Content && _playing;
		_name = sequenceName;
		_mode = mode;
		_playing = true;
		_stopped = false;
		_version++;
		if( !carryOn )
		{
			_frame = 0;
			_time = 0;
			_frameReported = false;
		}
		int count = FrameCount;
		if( count > 0 )
		{
			_frame %= count;
			ShowFrame();
		}
	}
	
	
	/// <summary>
	/// Holds the current frame until Resume or Play.
	/// </summary>
	public void Stop()
	{
		_playing = false;
		_stopped = true;
		_version++;
	}
	
	
	public void Resume()
	{
		if( _name == null && sequences == null )
			return;
		_playing = true;
		_stopped = false;
	}
	
	
	/// <summary>
	/// Shows the next frame at once (the first after the last).
	/// </summary>
	public void ToNextFrame()
	{
		int count = FrameCount;
		if( count == 0 )
			return;
		_frame = ( _frame + 1 ) % count;
		_time = 0;
		ShowFrame();
	}
	
	
	int FrameCount
	{
		get
		{
			FrameSequences.Sequence seq = Current;
			return seq == null || seq.frames == null ? 0 : seq.frames.Length;
		}
	}
	
	
	FrameSequences.Sequence Current
	{
		get { return sequences == null ? null : sequences.Find( _name ); }
	}
	
	
	void ShowFrame()
	{
		TextureRegion region = Current.frames[_frame];
		if( region != null && sprite != null )
			sprite.SetImageRegion( region );
	}
	
	
	void Update()
	{
		if( !_playing || FrameCount == 0 )
			return;
		int version = _version;
		if( !_frameReported )
		{
			_frameReported = true;
			if( !Middle( _frame, version ) )
				return;
		}
		
		_time += Time.deltaTime;
		// With no positive duration, one frame a step.
		bool oneStep = frameDuration <= 0;
		while( oneStep || _time >= frameDuration )
		{
			oneStep = false;
			if( frameDuration > 0 )
				_time -= frameDuration;
			
			if( _frame + 1 < FrameCount )
			{
				_frame++;
				ShowFrame();
				if( !Middle( _frame, version ) )
					return;
				continue;
			}
			
			string name = _name;
			if( _mode == PlayMode.Once )
			{
				_playing = false;
				_time = 0;
			}
			else
			{
				_frame = 0;
				ShowFrame();
			}
			if( delegateSequenceEnd != null )
				delegateSequenceEnd( name );
			if( version != _version || !_playing || !isActiveAndEnabled || FrameCount == 0 )
				return;
			if( !Middle( _frame, version ) )
				return;
		}
	}
	
	
	// False when a handler played, stopped or switched off the animation.
	bool Middle( int frame, int version )
	{
		if( delegateSequenceMiddle != null )
			delegateSequenceMiddle( frame );
		return version == _version && _playing && isActiveAndEnabled && FrameCount > 0;
	}
}
