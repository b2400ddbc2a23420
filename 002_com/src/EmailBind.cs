/*
 * Email-binding panel with account and password inputs. Awake wires Close to Hide and Submit to
 * BindEmail. Show activates the panel at z=-150, and Hide just deactivates it.
 */
using System;
using System.Collections;
using UnityEngine;

public class EmailBind : MonoBehaviour
{
	private BaseButton _close;

	private BaseButton _submit;

	public UITextInput accout;

	public UITextInput password;

	public UITextInput rePassword;

	public Action delegateEndOfBindEmail;

	private void Awake()
	{
		this._close = base.transform.Find("Close").GetComponent<BaseButton>();
		this._close.delegateUpEvent = delegate
		{
			this.Hide();
		};
		this._submit = base.transform.Find("Submit").GetComponent<BaseButton>();
		this._submit.delegateUpEvent = delegate
		{
			this.BindEmail();
		};
	}

	private void BindEmail()
	{
		Debug.Log("account:  " + this.accout.text);
	}

	public void Show()
	{
		base.gameObject.SetActive(true);
		base.transform.position = new Vector3(0f, 0f, -150f);
	}

	private void ScaleChange()
	{
		Debug.Log("scale change");
		// Each call grows x and y scale by 0.03 and leaves z unchanged.
		base.transform.localScale += new Vector3(0.03f, 0.03f, 0f);
	}

	/// <summary>
	/// Tilts the panel 1 degree per frame about world X for 90 frames, 90 degrees in all.
	/// </summary>
	private IEnumerator rotate()
	{
		int count = 0;
		while (count < 90)
		{
			base.transform.Rotate(new Vector3(-1f, 0f, 0f), Space.World);
			count++;
			yield return true;
		}
		yield break;
	}

	public void Hide()
	{
		base.gameObject.SetActive(false);
	}
}
