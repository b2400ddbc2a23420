using UnityEngine;

/// <summary>
/// Marks one zombie of a Gemini pair (ZombieGeminiControl keeps the two lists).
/// </summary>
public class GeminiComponent : MonoBehaviour
{
}
