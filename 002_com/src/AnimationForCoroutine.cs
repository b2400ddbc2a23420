/*
 * Static coroutine helpers and text utilities for UI: card flips by rotation or by scale, alpha
 * fades over RectMesh and TextMeshWrapper children, scale pops, value and counter tweens, and
 * line-break insertion for text. The IEnumerator methods are meant to be run by a MonoBehaviour's
 * StartCoroutine. Hand-rolled ones advance once per frame through yield return 0, and the
 * iTween-based ones wait a WaitForSeconds equal to the tween time. Optional Action callbacks let
 * the caller swap content mid-animation or react at the end. The class has no fields, so all state
 * lives in the objects passed in.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine;

public class AnimationForCoroutine : MonoBehaviour
{
	#region Card Animation Method
	/// <summary>
	/// This Method let Card Change after rotate 90 degree
	/// </summary>
	public static IEnumerator CardRotateAnination(GameObject obj, Action eventWhenChange, Action eventWhenRotateEnd = null)
	{//We let the object offset in rotate, so we need to store the current position
		Vector3 p = obj.transform.position;
		int angle = 0;
		// Nine 10-degree steps, one per frame, turn the card edge-on at 90 degrees, so the swap in
		// eventWhenChange happens while the face is hidden; nine more steps turn it back.
		while (angle < 90)
		{
			angle += 10;
			obj.transform.Rotate(new Vector3(0f, 10f, 0f));
			yield return 0;
		}
		eventWhenChange();
		while (angle > 0)
		{
			angle -= 10;
			obj.transform.Rotate(new Vector3(0f, -10f, 0f));
			yield return 0;
		}
		
		// Snaps to identity rotation, dropping any rotation the object had before the flip.
		obj.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));

		if (eventWhenRotateEnd != null)
		{
			eventWhenRotateEnd();
		}
	}
	public static IEnumerator CardChangeAnination(GameObject obj, Action eventWhenChange, Action eventWhenRotateEnd = null)
	{
		SoundManager.GetInstance().Play("card_rotate", 1.0f);
		// Squashes X to 0 over 0.1s, swaps content, then widens back; ignoretimescale keeps the
		// tween running regardless of Time.timeScale.
		iTween.ScaleTo(obj, iTween.Hash(
			"scale", new Vector3(0, 1, 1), "time", 0.1f, "easetype", iTween.EaseType.linear, "ignoretimescale", true));
		// The wait equals the tween time, so eventWhenChange runs when the card is zero-width.
		yield return new WaitForSeconds(0.1f);
		eventWhenChange();
		iTween.ScaleTo(obj, iTween.Hash(
			"scale", new Vector3(1, 1, 1), "time", 0.1f, "easetype", iTween.EaseType.linear, "ignoretimescale", true));
		yield return new WaitForSeconds(0.1f);
		if (eventWhenRotateEnd != null)
		{
			eventWhenRotateEnd();
		}
	}
	#endregion

	#region Fade Animation Method
	/// <summary>
	/// This Method is for Obj use ColorMesh Fade In Animation
	/// </summary>
	public static IEnumerator RectMeshFadeIn(Transform obj, float time = 0.1f, float fromAlpha = 0, float toAlpha = 1) {
		float alpha = fromAlpha;
		// Passing true includes inactive children, so hidden parts are faded too.
		var texts = obj.GetComponentsInChildren<TextMeshWrapper>(true);
		for (int i = 0; i < texts.Length; i++)
		{
			texts[i].Color = new Color(texts[i].Color.r, texts[i].Color.g, texts[i].Color.b, 0);
		}
		var children = obj.GetComponentsInChildren<RectMesh>(true);
		for (int i = 0; i < children.Length; i++)
		{
			children[i].Color = new Color(children[i].Color.r, children[i].Color.g, children[i].Color.b, 0);
		}
		// Activation comes after zeroing alpha, so the first rendered frame is transparent rather
		// than a full-alpha flash.
		obj.gameObject.SetActive(true);
		// A time of 0 skips the loop, avoiding division by zero, and goes straight to the final
		// pass.
		if (time != 0) {
			while (alpha != toAlpha) {
				for (int i = 0; i < children.Length; i++)
				{
					children[i].Color = new Color(children[i].Color.r, children[i].Color.g, children[i].Color.b, alpha);
				}
				for (int i = 0; i < texts.Length; i++)
				{
					texts[i].Color = new Color(texts[i].Color.r, texts[i].Color.g, texts[i].Color.b, alpha);
				}
				// Step is range * deltaTime / time, e.g. 0 to 1 over 0.1s at deltaTime 0.0167 adds
				// about 0.167 per frame, about six frames; clamping to toAlpha lets the != test
				// end the loop.
				alpha += (toAlpha - fromAlpha) * Time.deltaTime/time;
				if (alpha > toAlpha)
					alpha = toAlpha;
				yield return 0;
			}
		}
		// Final pass sets alpha to exactly 1 on every gathered mesh and text.
		for (int i = 0; i < children.Length; i++)
		{
			children[i].Color = new Color(children[i].Color.r, children[i].Color.g, children[i].Color.b, 1);
		}
		for (int i = 0; i < texts.Length; i++)
		{
			texts[i].Color = new Color(texts[i].Color.r, texts[i].Color.g, texts[i].Color.b, 1);
		}
	}

	public static IEnumerator RectMeshFadeOut(Transform obj, float time = 0.1f, float fromAlpha = 1, float toAlpha = 0)
	{
		// Mirror of the fade-in: starts everything at alpha 1 and steps down; time is divided by
		// here with no guard, so it must be nonzero.
		float alpha = fromAlpha;
		var texts = obj.GetComponentsInChildren<TextMeshWrapper>(true);
		for (int i = 0; i < texts.Length; i++)
		{
			texts[i].Color = new Color(texts[i].Color.r, texts[i].Color.g, texts[i].Color.b, 1);
		}
		var children = obj.GetComponentsInChildren<RectMesh>(true);
		for (int i = 0; i < children.Length; i++)
		{
			children[i].Color = new Color(children[i].Color.r, children[i].Color.g, children[i].Color.b, 1);
		}
		while (alpha != toAlpha)
		{
			for (int i = 0; i < children.Length; i++)
			{
				children[i].Color = new Color(children[i].Color.r, children[i].Color.g, children[i].Color.b, alpha);
			}
			for (int i = 0; i < texts.Length; i++)
			{
				texts[i].Color = new Color(texts[i].Color.r, texts[i].Color.g, texts[i].Color.b, alpha);
			}
			alpha -= (fromAlpha - toAlpha) * Time.deltaTime / time;
			if (alpha < toAlpha)
				alpha = toAlpha;
			yield return 0;
		}
		// Only a fade to 0 deactivates the object, so partial fades stay visible.
		if (toAlpha == 0)
		{
			obj.gameObject.SetActive(false);
		}
	}
	#endregion

	#region Scale Animation Method
	/// <summary>
	/// This Method is for Obj use Scale Animation
	/// </summary>
	public static IEnumerator AnimationOnScaleTo(Transform obj, float fromScale, float toScale, float speed = 0.05f)
	{
		// flag is the direction, so one loop test works for growing and shrinking; the step is per
		// frame, not per second, e.g. 0 to 1 at 0.05 takes 20 frames regardless of frame rate.
		int flag = fromScale > toScale ? -1 : 1;
		float currentScale = fromScale;
		obj.gameObject.SetActive(true);
		obj.localScale = new Vector3(fromScale, fromScale, 1);
		while (flag * (toScale - currentScale) > 0)
		{
			currentScale += flag * speed;
			obj.localScale = new Vector3(currentScale, currentScale, 1);
			yield return 0;
		}
		// The last step can overshoot, so the scale is snapped to toScale after deactivating at or
		// below 0.
		if (toScale <= 0)
		{
			obj.gameObject.SetActive(false);
		}
		obj.localScale = new Vector3(toScale, toScale, 1);
	}

	public static IEnumerator AnimationOnItweenScale(GameObject obj, float fromScale, float toScale, float time = 1, Action eventOnEnd = null)
	{
		obj.SetActive(true);
		obj.transform.localScale = new Vector3(fromScale, fromScale, 1);
		obj.transform.localScale = new Vector3(0.7f, 0.7f, 1);
		iTween.ScaleTo(obj, iTween.Hash(
			"scale", new Vector3(toScale, toScale, 1), "time", time, "easetype", iTween.EaseType.easeOutElastic, "ignoretimescale", true));
		yield return new WaitForSeconds(time);
		if (toScale == 0)
		{
			obj.gameObject.SetActive(false);
		}
		if (eventOnEnd != null)
		{
			eventOnEnd();
		}
	}
	#endregion

	#region Others
	/// <summary>
	/// Sets the whole color, alpha included, on all RectMesh and TextMeshWrapper children, inactive
	/// ones too.
	/// </summary>
	public static void SetObjectColor(Transform obj, Color c)
	{
		var children = obj.GetComponentsInChildren<RectMesh>(true);
		for (int i = 0; i < children.Length; i++)
		{
			children[i].Color = c;
		}
		var texts = obj.GetComponentsInChildren<TextMeshWrapper>(true);
		for (int i = 0; i < texts.Length; i++)
		{
			texts[i].Color = c;
		}
	}

	public static IEnumerator AninationOnTextChange(GameObject obj, float x)
	{
		obj.SetActive(true);
		// Without ignoretimescale this move follows Time.timeScale; the object hides after the
		// 0.5s wait.
		iTween.MoveTo(obj, iTween.Hash(
			"x", x, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		obj.SetActive(false);
	}

	public static IEnumerator StarFlashIn(GameObject star, int scale = 6, float time = 0.3f)
	{
		Vector3 p = star.transform.position;
		star.SetActive(true);
		star.transform.localScale = new Vector3(scale, scale, 1);
		// Shrinks from scale to 1, then the shake is delayed by time so it starts when the shrink
		// ends.
		iTween.ScaleTo(star, iTween.Hash("scale", new Vector3(1, 1, 1), "time", time, "easetype", iTween.EaseType.easeInOutBack, "ignoretimescale", true));
		iTween.ShakeScale(star, iTween.Hash("amount", new Vector3(0.5f, 0.5f, 0), "delay", time, "time", 0.1f, "ignoretimescale", true));
		yield return new WaitForSeconds(time);
        // The sound plays once the shrink has finished; the 0.11s wait outlasts the 0.1s shake
        // before scale is reset to 1.
        SoundManager.GetInstance().Play("mission_complete", 1.0f);
        yield return new WaitForSeconds(0.11f);
        star.transform.localScale = new Vector3(1, 1, 1);
	}

	/// <summary>
	/// Whenever a whitespace lies past length*(lineFeed+1), a newline is inserted before the
	/// previous whitespace; e.g. "ab cd ef" with length 3 becomes " ab cd ef", the space at 6
	/// passes 3, so "\n" goes at 3, giving " ab\n cd ef".
	/// </summary>
	public static string GetPlusString(string text, int length)
	{
		text = " " + text;
		string ret = text;
		int lineFeed = 0;
		int idx = 0;
		char[] array = text.ToCharArray();
		for (int i = 0; i < array.Length; i++)
        {
            if (char.IsWhiteSpace(array[i]))
			{
				if (i > length * (lineFeed + 1))
				{
					ret = ret.Insert(idx, "\n");
					lineFeed++;
				}
				// idx records the latest whitespace's position in ret, shifted by the newlines
				// already inserted.
				idx = i + lineFeed;
            }
		}
		return ret;
	}

	/// <summary>
	/// Wraps by measured width: '&amp;' becomes a newline, and when CalculateWidth for the span
	/// since lastR exceeds length, a whitespace is replaced, else a following space or '.' is
	/// replaced and skipped, else a newline is inserted after the character.
	/// </summary>
	public static void GetPlusString(NativeTextSprite textSprite, float length)
	{
		string text = textSprite.text + " ";
		string ret = text;
		int count = 0;
		int lastR = 0;
		char[] array = text.ToCharArray();
		for (int i = 0; i < array.Length; i++)
        {
			if (array[i].Equals('&'))
			{
				ret = ret.Remove(i + count, 1);
				ret = ret.Insert(i + count, "\n");
				lastR = i;
			}
			else if (length < textSprite.CalculateWidth(lastR, i - lastR, 0))
			{
				if (char.IsWhiteSpace(array[i]))
				{
					ret = ret.Remove(i + count, 1);
					ret = ret.Insert(i + count, "\n");
					lastR = i;
				}
				else
				{
					if (array.Length > i + 2)
					{
						if (char.IsWhiteSpace(array[i + 1]) || array[i + 1] == '.')
						{
							ret = ret.Remove(i + count + 1, 1);
							ret = ret.Insert(i + count + 1, "\n");
							i++;
							lastR = i;
							continue;
						}
					}

					ret = ret.Insert(i + count + 1, "\n");
					// Replacements keep ret's length, but insertions shift it, so count keeps
					// array indexes aligned with ret.
					count++;
					lastR = i;
				}
			}
		}
		textSprite.text = ret;
	}

	/// <summary>
	/// Breaks only at the previous whitespace once the span from lineStart reaches past length;
	/// '&amp;' forces a break; every edit is a replacement, so indexes in ret stay equal to those
	/// in array.
	/// </summary>
	public static void GetPlusStringByTotal(NativeTextSprite textSprite, float length)
	{
		string text = textSprite.text + " ";
		string ret = text;
		int count = 0;
		int lastSpace = 0;
		int lineStart = 0;
		char[] array = text.ToCharArray();
		for (int i = 0; i < array.Length; i++)
		{
			if (char.IsWhiteSpace(array[i]))
			{
				if (length < textSprite.CalculateWidth(lineStart, i - lineStart, count))
				{
					ret = ret.Remove(lastSpace, 1);
					ret = ret.Insert(lastSpace, "\n");
					lineStart = lastSpace;
				}
				lastSpace = i;
			}
			else if (array[i].Equals('&'))
			{
				lastSpace = i;
				ret = ret.Remove(lastSpace, 1);
				ret = ret.Insert(lastSpace, "\n");
				lineStart = i;
			}
		}
		textSprite.text = ret;
	}
	#endregion

	#region Value Animation
	/// <summary>
	/// Linear change at (to - from)/time per second, clamped on the far side; e.g. 0 to 100 over 2s
	/// moves 50 per second. Equal ends finish without calling onUpdate.
	/// </summary>
	public static IEnumerator RoutineValueAnimation(float from, float to, float time, Action<float> onUpdate)
	{
		if (from != to)
		{
			float current = from;
			float delta = (to - from) / time;
			while (current != to)
			{
				current += (delta * Time.deltaTime);
				if (delta > 0)
				{
					if (current >= to)
						current = to;
				}
				else
				{
					if (current <= to)
						current = to;
				}
				onUpdate(current);
				yield return 0;
			}
		}
	}

	// 数值增加动画
	public static IEnumerator NumberAddAnimation(NativeTextSprite number, float amount, float toValue, float t = 1)
	{
        float currentValue = float.Parse(number.text);
        number.textMesh.Color = Color.yellow;
        // delta uses the first frame's deltaTime only, e.g. amount 100, t 1 at 0.02s gives 2 per
        // frame and about 50 frames.
        float delta = amount * Time.deltaTime / t;

        while (amount > 0)
		{
            amount -= delta;
            currentValue += delta;
			number.text = ((int)currentValue).ToString();
			yield return 0;
		}
		// The shown value ends at toValue floored at 0, not at the counted value, and the yellow
		// tint is cleared.
		if (toValue < 0)
			toValue = 0;
		number.text = ((int)toValue).ToString();
        number.textMesh.Color = Color.white;
    }
	
	// 数值减少动画
	public static IEnumerator NumberSubAnimation(NativeTextSprite number, float amount, float resultValue, float time = 1)
	{
        number.textMesh.Color = Color.yellow;
        float delta = amount * Time.deltaTime / time;
        // int.Parse here, unlike float.Parse in the add version, so the text must hold a whole
        // number.
        float currValue = (int.Parse(number.text));
        while (amount > 0)
        {
            amount -= delta;
            currValue-= delta;
            number.text = ((int)currValue).ToString();
            yield return 0;
        }
        if (resultValue < 0)
        {
            resultValue = 0;
        }
        number.text = ((int)resultValue).ToString();
        number.textMesh.Color = Color.white;
	}
	#endregion
}
