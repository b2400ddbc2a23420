/*
 * Bobs the arrow 10 units up and back forever, as a linear iTween ping-pong.
 */
using UnityEngine;

public class TutorialArrow : MonoBehaviour
{
    public float time=0.5f;
    void Awake()
    {
        iTween.MoveBy(gameObject, iTween.Hash("y", 10, "easeType", iTween.EaseType.linear, "loopType", "pingPong", "time",time));
    }
}
