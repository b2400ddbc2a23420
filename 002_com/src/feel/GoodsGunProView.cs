using UnityEngine;

namespace feel
{
	/// <summary>
	/// One stat row of the gun view: its label and its value.
	/// </summary>
	public class GoodsGunProView : MonoBehaviour
	{
		public NativeTextSprite proName;
		public NativeTextSprite proValue;
	}
}
