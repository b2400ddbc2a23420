// Stand-in for the Kogarasi web view plugin: shows nothing, keeps the page it is given.
using UnityEngine;

namespace Kogarasi.WebView
{
	public interface IWebViewCallback
	{
		void onLoadStart(string url);
		void onLoadFinish(string url);
		void onLoadFail(string url);
	}

	public class WebViewBehavior : MonoBehaviour
	{
		private string _url;
		private bool _visible;

		public string url
		{
			get { return _url; }
		}

		public bool visibility
		{
			get { return _visible; }
		}

		public void LoadURL(string url)
		{
			_url = url;
		}

		public void SetMargins(int left, int top, int right, int bottom)
		{
		}

		public void SetVisibility(bool visibility)
		{
			_visible = visibility;
		}

		public void setCallback(IWebViewCallback callback)
		{
		}
	}
}
