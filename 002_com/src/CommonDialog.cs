using System;
using UnityEngine;

/// <summary>
/// A dialog with OK and cancel buttons; subclasses add to eventOnOk and eventOnCancel.
/// </summary>
public class CommonDialog : MonoBehaviour
{
	public BaseButton okButton;
	public BaseButton cancelButton;

	public event Action eventOnOk;
	public event Action eventOnCancel;

	protected void Start()
	{
		okButton.delegateUpEvent = () =>
		{
			if (eventOnOk != null)
			{
				eventOnOk();
			}
		};
		cancelButton.delegateUpEvent = () =>
		{
			if (eventOnCancel != null)
			{
				eventOnCancel();
			}
		};
	}
}
