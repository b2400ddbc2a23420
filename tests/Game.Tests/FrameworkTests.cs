/*
 * Builds bare GameObjects with a Rectangle and a TouchableObject and drives them with synthetic
 * touches through EngineHost. It checks hit testing, the order of clicks between overlapping
 * objects, a container's clipping, frame-sequence animation and a dragged landscape list. Touches
 * are given in world units, and TouchAt turns them into screen points through Camera2D.instance.
 * Tap spends one frame of Dt on the Began phase and one on the Ended phase.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class FrameworkTests
{
	const float Dt = 0.02f;

	public FrameworkTests()
	{
		TestWorld.Reset();
	}

	/// <summary>
	/// The world point is taken at z 0, and every touch uses finger 1, so the phases of one tap
	/// belong to one finger.
	/// </summary>
	static Touch TouchAt(Vector2 world, TouchPhase phase)
	{
		Vector3 screen = Camera2D.instance.camera.WorldToScreenPoint(new Vector3(world.x, world.y, 0));
		return new Touch { fingerId = 1, position = new Vector2(screen.x, screen.y), phase = phase };
	}

	static void Tap(float x, float y)
	{
		EngineHost.SetTouches(TouchAt(new Vector2(x, y), TouchPhase.Began));
		EngineHost.RunFrame(Dt);
		EngineHost.SetTouches(TouchAt(new Vector2(x, y), TouchPhase.Ended));
		EngineHost.RunFrame(Dt);
	}

	/// <summary>
	/// Rectangle and TouchableObject always come first and the extra types after them; the
	/// Rectangle's size is the hit area.
	/// </summary>
	static GameObject Touchable(string name, Vector2 size, Vector3 position, params System.Type[] more)
	{
		var types = new List<System.Type> { typeof(Rectangle), typeof(TouchableObject) };
		types.AddRange(more);
		var go = new GameObject(name, types.ToArray());
		go.GetComponent<Rectangle>().Size = size;
		go.transform.position = position;
		return go;
	}

	static GameObject Container(Vector2 size)
	{
		return Touchable("Container", size, Vector3.zero, typeof(UIContainer));
	}

	[Fact]
	public void TapInsideFiresClickAndButtonUp_OutsideFiresNothing()
	{
		GameObject go = Touchable("Button", new Vector2(100, 50), new Vector3(100, 0, 0), typeof(BaseButton));
		int clicks = 0, downs = 0, ups = 0;
		go.GetComponent<TouchableObject>().SetClickEvent(delegate { clicks++; });
		go.GetComponent<BaseButton>().delegateDownEvent = () => downs++;
		go.GetComponent<BaseButton>().delegateUpEvent = () => ups++;

		// The button is 100 by 50 at x 100, so the tap at (130, 10) is inside it; the click, the
		// down and the up each fire once.
		Tap(130, 10);
		Assert.Equal(new[] { 1, 1, 1 }, new[] { clicks, downs, ups });

		// These taps fall outside the button in x and in y, and none of the three counts moves.
		Tap(160, 10);
		Tap(100, 40);
		Assert.Equal(new[] { 1, 1, 1 }, new[] { clicks, downs, ups });
	}

	[Fact]
	public void DownKeptByTheNearerObjectDoesNotReachTheOneBehind()
	{
		GameObject back = Touchable("Back", new Vector2(100, 100), new Vector3(0, 0, 0));
		// Front sits at z -10, nearer than back, and its click comes first.
		GameObject front = Touchable("Front", new Vector2(100, 100), new Vector3(0, 0, -10));
		var got = new List<string>();
		back.GetComponent<TouchableObject>().SetClickEvent(() => got.Add("back"));
		front.GetComponent<TouchableObject>().SetClickEvent(w => got.Add("front"));

		Tap(0, 0);
		Assert.Equal(new[] { "front", "back" }, got);

		got.Clear();
		// A down handler that returns true keeps the down, so back gets no click.
		front.GetComponent<TouchableObject>().SetDownEvent(w => true);
		Tap(0, 0);
		Assert.Equal(new[] { "front" }, got);

		got.Clear();
		// With isTouchAble off, front takes no part in the tap, and back alone gets the click.
		front.GetComponent<TouchableObject>().isTouchAble = false;
		Tap(0, 0);
		Assert.Equal(new[] { "back" }, got);
	}

	[Fact]
	public void ContainerClipBoundsLimitItsItemsUntilRemoved()
	{
		UIContainer container = Container(new Vector2(200, 100)).GetComponent<UIContainer>();
		// The container is 200 wide at the origin, so it clips at x 100; the item, 50 wide at x
		// 110, spans 85 to 135.
		GameObject item = Touchable("Item", new Vector2(50, 50), new Vector3(110, 0, -1));
		item.transform.parent = container.transform;
		int clicks = 0;
		item.GetComponent<TouchableObject>().SetClickEvent(() => clicks++);

		container.AddItem(item);
		// x 120 is on the item but outside the clip, so nothing fires, while x 95 lies in both.
		Tap(120, 0);
		Assert.Equal(0, clicks);
		Tap(95, 0);
		Assert.Equal(1, clicks);

		container.RemoveItem(item);
		// Once removed, the item is no longer clipped, so x 120 reaches it.
		Tap(120, 0);
		Assert.Equal(2, clicks);
	}

	[Fact]
	public void AnimationPlayedOnceEndsWithItsNameAfterItsFrames()
	{
		var frames = new TextureRegion[3];
		for (int i = 0; i < frames.Length; i++)
			frames[i] = ScriptableObject.CreateInstance<TextureRegion>();
		var sequences = ScriptableObject.CreateInstance<FrameSequences>();
		sequences.sequences = new[] {
			new FrameSequences.Sequence { name = "idle", frames = new[] { frames[0] } },
			new FrameSequences.Sequence { name = "boom", frames = frames } };
		var go = new GameObject("Effect", typeof(RectMesh), typeof(Sprite), typeof(SpriteAnimation));
		SpriteAnimation animation = go.GetComponent<SpriteAnimation>();
		animation.sequences = sequences;
		animation.frameDuration = 0.1f;
		var ends = new List<string>();
		var middles = new List<int>();
		animation.delegateSequenceEnd = ends.Add;
		animation.delegateSequenceMiddle += middles.Add;

		animation.Play("boom", SpriteAnimation.PlayMode.Once);
		// Two steps of 0.1 with a frame duration of 0.1 put the sprite on the third frame, but the
		// sequence hasn't ended yet.
		EngineHost.RunFrames(2, 0.1f);
		Assert.Empty(ends);
		Assert.Equal(frames[2], go.GetComponent<Sprite>().imageRegion);

		EngineHost.RunFrames(5, 0.1f);
		// The end fires once, each frame index reaches the middle delegate once, and Once mode
		// stays on the last frame.
		Assert.Equal(new[] { "boom" }, ends);
		Assert.Equal(new[] { 0, 1, 2 }, middles);
		Assert.Equal(frames[2], go.GetComponent<Sprite>().imageRegion);
	}

	[Fact]
	public void LoopingAnimationEndsEveryPass()
	{
		var sequences = ScriptableObject.CreateInstance<FrameSequences>();
		sequences.sequences = new[] { new FrameSequences.Sequence { name = "walk", frames = new[] {
			ScriptableObject.CreateInstance<TextureRegion>(), ScriptableObject.CreateInstance<TextureRegion>() } } };
		var go = new GameObject("Walker", typeof(RectMesh), typeof(Sprite), typeof(SpriteAnimation));
		SpriteAnimation animation = go.GetComponent<SpriteAnimation>();
		animation.sequences = sequences;
		animation.frameDuration = 0.1f;
		int ends = 0;
		animation.delegateSequenceEnd = name => ends++;

		animation.Play("walk");
		EngineHost.RunFrames(6, 0.1f);

		// Six steps of 0.1 over two frames make three passes, and each pass raises the end.
		Assert.Equal(3, ends);
		Assert.Equal("walk", animation.currentSequenceName);
	}

	[Fact]
	public void DraggedLandscapeListSettlesOnAnItemBoundary()
	{
		GameObject go = Touchable("List", new Vector2(300, 100), Vector3.zero,
			typeof(UIContainer), typeof(UILandscapeList), typeof(UILandscapeListDefalutController));
		UILandscapeList list = go.GetComponent<UILandscapeList>();
		list.ItemSize = 100;
		var items = new List<GameObject>();
		for (int i = 0; i < 6; i++)
		{
			var item = new GameObject("Item" + i);
			item.transform.parent = go.transform;
			// The items stand 100 apart, from -100 to 400, matching ItemSize.
			item.transform.localPosition = new Vector3(-100 + 100 * i, 0, 10);
			list.container.AddItem(item);
			items.Add(item);
		}

		EngineHost.SetTouches(TouchAt(new Vector2(0, 0), TouchPhase.Began));
		EngineHost.RunFrame(Dt);
		for (int step = 1; step <= 13; step++)
		{
			EngineHost.SetTouches(TouchAt(new Vector2(-10 * step, 0), TouchPhase.Moved));
			EngineHost.RunFrame(Dt);
		}
		// The finger moved 130 to the left in 13 steps of 10, and the list followed it exactly:
		// -100 - 130 = -230.
		Assert.Equal(-230f, items[0].transform.position.x, 2);
		EngineHost.SetTouches(TouchAt(new Vector2(-130, 0), TouchPhase.Ended));
		EngineHost.RunFrame(Dt);
		// 150 frames of 0.02 give the list three seconds to coast and settle.
		EngineHost.RunFrames(150, Dt);

		float first = items[0].transform.position.x;
		Assert.True(first < -230f, "the release let the list coast on: " + first);
		// The first item must come to rest on a multiple of 100, further left than where it was
		// let go.
		Assert.Equal(first / 100f, Mathf.Round(first / 100f), 2);
		for (int i = 1; i < items.Count; i++)
			Assert.Equal(first + 100 * i, items[i].transform.position.x, 2);
	}
}
