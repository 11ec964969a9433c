/*
 * Spins a three-reel slot machine through SlotRotateScript. The tests check when each reel stops,
 * that stopped reels stay within the strip's ten positions, and that a triple drops one matching
 * item under the coin parent. SlotScene gives every reel a disabled SlotTranslate and 30 item
 * prefabs, and runs one frame before returning. Each test calls init to start a spin and runs
 * half-second frames until the reels stop.
 */
using System;
using UnityEngine;
using Xunit;

public class SlotTests : SceneTest
{
	// Each symbol is 180 units tall and the reels start at 0, so a reel at -540 shows 3.
	static int Value(Transform reel)
	{
		// For example, -540 / 180 gives 3, and rounding absorbs small errors in position.
		return (int)Math.Round(-reel.position.y / 180);
	}

	static SlotRotateScript SlotScene()
	{
		SlotRotateScript slot = Make<SlotRotateScript>("slot");
		slot._slot1 = Make<SlotTranslate>("reel1").transform;
		slot._slot2 = Make<SlotTranslate>("reel2").transform;
		slot._slot3 = Make<SlotTranslate>("reel3").transform;
		foreach (Transform reel in new[] { slot._slot1, slot._slot2, slot._slot3 })
			reel.GetComponent<SlotTranslate>().enabled = false;
		// Thirty items give three per symbol value, so item n belongs to value n / 3.
		slot._item = new Transform[30];
		for (int i = 0; i < 30; i++)
			slot._item[i] = Prefab("item" + i).transform;
		slot._coinParent = new GameObject("coins").transform;
		slot._slotSound = Prefab("spin").transform;
		slot._slotStopSound1 = Prefab("stop1").transform;
		slot._slotStopSound2 = Prefab("stop2").transform;
		slot._slotStopSound3 = Prefab("stop3").transform;
		Run(1);
		return slot;
	}

	[Fact]
	public void SpinStopsTheReelsOneSecondApartOnTheStrip()
	{
		SlotRotateScript slot = SlotScene();
		slot.init();
		// With half-second frames, reel 1 stops by 3.5 seconds, reel 2 by 4.5 and reel 3 by 5.5,
		// each with its own stop sound.
		Run(1, 0.5f);
		Assert.Equal(1, Count("spin(Clone)"));
		Assert.True(slot._slot3.GetComponent<SlotTranslate>().enabled);
		Run(6, 0.5f);
		Assert.False(slot._slot1.GetComponent<SlotTranslate>().enabled);
		Assert.True(slot._slot2.GetComponent<SlotTranslate>().enabled);
		Assert.Equal(1, Count("stop1(Clone)"));
		Assert.Equal(0, Count("stop2(Clone)"));
		Run(2, 0.5f);
		Assert.False(slot._slot2.GetComponent<SlotTranslate>().enabled);
		Assert.Equal(0, Count("stop3(Clone)"));
		Run(2, 0.5f);
		Assert.False(slot._slot3.GetComponent<SlotTranslate>().enabled);
		Assert.Equal(1, Count("stop3(Clone)"));
		Assert.Equal(SlotRotateScript.Rotate.NONE, slot._slotRotate);
		Assert.InRange(Value(slot._slot1), 0, 9);
	}

	[Fact]
	public void ReelsStayOnTheStripWhenTheWindowWidens()
	{
		SlotRotateScript slot = SlotScene();
		// Sixty spins of 6 seconds each check that every reel lands within 0 to 9 every time.
		for (int spin = 0; spin < 60; spin++)
		{
			slot.init();
			Run(12, 0.5f);
			Assert.InRange(Value(slot._slot1), 0, 9);
			Assert.InRange(Value(slot._slot2), 0, 9);
			Assert.InRange(Value(slot._slot3), 0, 9);
		}
	}

	[Fact]
	public void ATripleDropsOneOfItsThreeItems()
	{
		PlayerPrefs.SetInt("Upgrate4", 2);
		SlotRotateScript slot = SlotScene();
		int triples = 0;
		for (int spin = 0; spin < 30; spin++)
		{
			slot.init();
			Run(12, 0.5f);
			int v = Value(slot._slot1);
			bool triple = v == Value(slot._slot2) && v == Value(slot._slot3);
			Assert.Equal(triple ? 1 : 0, Children(slot._coinParent));
			foreach (Transform item in slot._coinParent)
			{
				// The dropped item's index divided by 3 must equal the shown value; for example,
				// item7(Clone) fits a triple of 2.
				Assert.Equal(v, int.Parse(item.name.Replace("item", "").Replace("(Clone)", "")) / 3);
				// Destroying each drop and running a frame gives the next spin an empty coin
				// parent.
				UnityEngine.Object.Destroy(item.gameObject);
			}
			Run(1);
			triples += triple ? 1 : 0;
		}
		// With the fixed seed, at least one of the 30 spins must be a triple, or the drop checks
		// would never run.
		Assert.True(triples > 0);
	}
}
