/*
 * Moves the object by (deltaX, deltaY) and back. iTween oncomplete messages chain MoveDown and
 * MoveUp into an endless loop when isLoop is set, or a single out-and-back trip otherwise.
 */
using UnityEngine;

public class MoveUpDownAnimation : MonoBehaviour
{
    public float deltaY = 30f;
	public float deltaX ;
	public float time = 0.5f;
	public bool isLoop = true;
	public iTween.EaseType easeType = iTween.EaseType.linear;
    void OnEnable()
    {
        // MoveBy is relative, so each enable starts from wherever the object currently is.
        MoveDown();
    }
    void MoveDown()
    {
		iTween.MoveBy(gameObject, iTween.Hash("x",deltaX, "y", deltaY, "time", time, "easetype", easeType, "oncomplete", "MoveUp"));
    }

    void MoveUp()
    {
		if (isLoop)
		{
			iTween.MoveBy(gameObject, iTween.Hash("x", -1 * deltaX, "y", -1 * deltaY, "time", time, "easetype", easeType,
			              "oncomplete", "MoveDown"));
		}
		else
		{
			iTween.MoveBy(gameObject, iTween.Hash("x", -1 * deltaX, "y", -1 * deltaY, "time", time, "easetype", easeType));
		}
    }
}
