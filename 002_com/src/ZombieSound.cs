/*
 * Requires an AudioSource beside it and holds a clip array, but its Awake, Stop and Play bodies do
 * nothing.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(AudioSource))]
public class ZombieSound : MonoBehaviour
{
	private AudioSource _audioSource;
	public AudioClip[] clips;
	private Dictionary<string,AudioClip> _clipsMap;

	void Awake()
	{
	}

	public void Stop()
	{
	}

	public void Play(string name)
	{
	}
}
