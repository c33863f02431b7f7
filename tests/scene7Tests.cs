/*
 * Plays scene7 at level 1 with choice 3. Tapping btn3, btn1 and then btn2 three times, with waits,
 * reaches scene8 and keeps vs at 3. A second tap on btn2 before its step runs counts once. Without
 * btn3, btn2 stays disabled and ch3 hidden.
 */
using UnityEngine;
using Xunit;

public class scene7Tests {
	static float alpha (string name) {
		return GameObject.Find(name).GetComponent<tk2dSprite>().color.a;
	}

	[Fact]
	public void decoratesInThreeStepsAndTakesTheChoiceToScene8 () {
		string output = host.run("scene7 1 3", "tap btn3\ntap btn1\ntap btn2\nwait 0.5\ntap btn2\nwait 0.5\ntap btn2\nwait 0.5\ntap next\nwait 2.5");
		Assert.Contains("LoadLevel scene8", output);
		Assert.Equal(3, GameManager.Instance.vs);
		Assert.Equal(1, alpha("s33"));
	}

	[Fact]
	public void aSecondTapBeforeTheStepHasRunDoesNotRunItTwice () {
		host.run("scene7 1 3", "tap btn3\ntap btn1\ntap btn2\ntap btn2\nwait 0.5");
		Assert.Equal(2, GameManager.Instance.td);
		Assert.Equal(1, alpha("s31"));
		Assert.Equal(0, alpha("s32"));
	}

	[Fact]
	public void theChocolateWaitsForTheFlavour () {
		host.run("scene7 1 3", "tap btn1\nwait 0.5");
		Assert.Equal(0, alpha("ch3"));
		Assert.False(GameObject.Find("btn2").GetComponent<tk2dButton>().enabled);
	}
}
