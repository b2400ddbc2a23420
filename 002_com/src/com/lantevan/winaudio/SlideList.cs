using UnityEngine;

namespace com.lantevan.winaudio
{
	/// <summary>
	/// Lets a finger drag a wide map sideways within its chapters, and opens it at
	/// MissionUIManager.currentChapter.
	/// </summary>
	public class SlideList : MonoBehaviour
	{
		public float itemWidth = 602.6f;

		Transform _content;
		float _minX;

		public void Initial(GameObject content)
		{
			_content = content.transform;
			TaskMapView map = content.GetComponent<TaskMapView>();
			int amount = map != null ? map.chapterAmount : 1;
			_minX = -(amount - 1) * itemWidth;
			SetX(-MissionUIManager.currentChapter * itemWidth);
		}

		void SetX(float x)
		{
			Vector3 p = _content.localPosition;
			_content.localPosition = new Vector3(Mathf.Clamp(x, _minX, 0), p.y, p.z);
		}

		void Update()
		{
			if (_content == null || Input.touchCount == 0)
			{
				return;
			}
			Touch touch = Input.GetTouch(0);
			if (touch.phase == TouchPhase.Moved)
			{
				// Touches are in screen pixels; the map is in world units.
				Camera2D camera2d = SingletonMonoBehaviour<Camera2D>.instance;
				float scale = camera2d != null ? camera2d.camera.orthographicSize * 2 / camera2d.height : 1;
				SetX(_content.localPosition.x + touch.deltaPosition.x * scale);
			}
		}
	}
}
