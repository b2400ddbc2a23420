using UnityEngine;

/// <summary>
/// The countdown bar over an upgrading building: the time left as h:mm:ss and a bar that fills
/// as the upgrade goes on.
/// </summary>
public class TimerCountDownView : MonoBehaviour
{
	public NativeTextSprite timeText;
	public Transform bar;

	public void UpdateView(float timeLeft, float totalTime)
	{
		if (timeLeft < 0)
		{
			timeLeft = 0;
		}
		int seconds = Mathf.CeilToInt(timeLeft);
		timeText.text = string.Format("{0}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
		float done = totalTime > 0 ? Mathf.Clamp01(1 - timeLeft / totalTime) : 1;
		bar.localScale = new Vector3(done, bar.localScale.y, bar.localScale.z);
	}
}
