/*
 * Plays a one-shot collision effect: the sprite animation hides itself when its sequence ends, an
 * optional circle grows from 0.2 to 1.6 scale in 0.3 s, and a coroutine hides the whole object
 * once the circle's fade-out finishes.
 */
using UnityEngine;
using System.Collections;

public class CircleCollisionView : MonoBehaviour
{
    public SpriteAnimation ani;

    public GameObject circle;
    bool _enableCircle;

    void Awake()
    {
        ani.delegateSequenceEnd = (obj)=>
        {
            ani.gameObject.SetActive(false);
        };
    }

    public void Play(bool enableCircle)
    {
        _enableCircle = enableCircle;
        ani.gameObject.SetActive(true);
        ani.Play();
        if (_enableCircle)
        {
            circle.gameObject.SetActive(true);
            circle.transform.localScale = new Vector3(0.2f, 0.2f, 1);
            iTween.ScaleTo(circle, new Vector3(1.6f, 1.6f, 1), 0.3f);
        }
        else
        {
            circle.gameObject.SetActive(false);
        }
        // Activated before StartCoroutine, which Unity refuses on an inactive object.
        gameObject.SetActive(true);
        StartCoroutine(PlayCoroutine());
        
    }

    IEnumerator PlayCoroutine()
    {
        yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(circle.transform, 0.6f, 1f, 0f));
        gameObject.SetActive(false);
    }
}
