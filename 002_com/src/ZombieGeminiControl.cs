/*
 * Two static lists of GeminiComponent, A and B, shared across the game; instances carry no state.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZombieGeminiControl
{
	public ZombieGeminiControl ()
	{
	}

	public static List<GeminiComponent> GeminiAList = new List<GeminiComponent> ();
	public static List<GeminiComponent> GeminiBList = new List<GeminiComponent> ();
}
