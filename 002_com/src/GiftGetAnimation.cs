/*
 * Plays a one-shot reward popup. It plays a sound, moves to the given point, and shows the
 * description and an optional image. It then fades in while rising 100 units, fades out, and
 * returns itself to the shared animation pool.
 */
using UnityEngine;
using System.Collections;

public class GiftGetAnimation : MonoBehaviour
{
    float IMAGESIZE = 100;
    public Sprite image;
    public NativeTextSprite text;

    public IEnumerator Show(TextureRegion region, string des, Vector2 pos)
    {
        SoundManager.GetInstance().Play("get_reward");
        gameObject.SetActive(true);
        transform.position = new Vector3(pos.x, pos.y, -350);
        text.text = des;
        if (region != null)
        {
            image.SetImageRegion(region);
            // Picks the smaller of the two ratios so the image's longer side scales to 100 with
            // its aspect ratio kept. For a 200x50 region the ratios are 0.5 and 2, so the scale is
            // 0.5.
            var scale = IMAGESIZE / image.imageRegion.width > IMAGESIZE / image.imageRegion.height ? IMAGESIZE / image.imageRegion.height : IMAGESIZE / image.imageRegion.width;
            image.transform.localScale = new Vector3(scale, scale, 1);
        }

        StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(transform, 0.3f, 0, 1));
        iTween.MoveBy(gameObject, iTween.Hash("y", 100, "time", 1f, "easetype", iTween.EaseType.easeOutCirc));

        // The fade-in and the rise are not awaited. The 1.2 s wait covers the 1 s rise before the
        // 0.7 s fade-out starts.
        yield return new WaitForSeconds(1.2f);

        yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(transform, 0.7f, 1, 0));
        // The object returns to the pool only after the fade-out finishes, so Show must run as a
        // coroutine to its end.
        AnimationPoolManager.GetInstance().pool.FreeElement(gameObject);
    }
}
