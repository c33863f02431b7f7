/*
 * Plays scene3 through the host and checks where it leads. The shared batter commands take the
 * ingredients to the bowl one at a time, with waits between them. Each level test then places its
 * word's letters on their slots and taps next, expecting scene4 to load. The other tests check
 * that a letter on the wrong slot keeps its flag and leaves next disabled, that the level-3 basket
 * gathers u1 to u4, and that the basket does not take the bowl.
 */
using UnityEngine;
using Xunit;

public class scene3Tests {
	/// <summary>
	/// Each drag works only while that item's flag is set by the step before it, so the waits give
	/// the scene's steps time to run.
	/// </summary>
	const string batter = "tap cap\nwait 2\ndrag milk bowl\nwait 5\ndrag salt bowl\nwait 4\ndrag baks bowl\nwait 4\n"
		+ "drag sugar bowl\nwait 4\ndrag butter bowl\nwait 1\ndrag egg bowl\nwait 3\ndrag mac bowl\nwait 8\n";

	static tk2dButton next () {
		return GameObject.Find("next").GetComponent<tk2dButton>();
	}

	[Fact]
	public void level1MakesTheBatterThenTheWord () {
		string output = host.run("scene3 1 1", batter + "drag c sc\ndrag a sa\ndrag k sk\ndrag e se\nwait 2\ntap next");
		Assert.Contains("LoadLevel scene4", output);
	}

	[Fact]
	public void level2MakesTheBatterThenTheLongerWord () {
		string output = host.run("scene3 2 1", batter + "drag b1 sb1\ndrag a1 sa1\ndrag k1 sk1\ndrag e1 se1\ndrag r1 sr1\ndrag y1 sy1\nwait 2\ntap next");
		Assert.Contains("LoadLevel scene4", output);
	}

	[Fact]
	public void aLetterOnAnotherSlotIsNotTakenAndNextWaitsForTheWord () {
		// The opening tap on next must not load anything, and neither may the word while c sits on
		// the wrong slot.
		string output = host.run("scene3 1 1", "tap next\n" + batter + "drag c sk\ndrag a sa\ndrag k sk\ndrag e se\nwait 2\ntap next");
		Assert.True(GameManager.Instance.p7);
		Assert.False(next().enabled);
		Assert.DoesNotContain("LoadLevel", output);
		host.then("drag c sc\nwait 2");
		Assert.True(next().enabled);
	}

	[Fact]
	public void level3CatchesTheFourStarsThenMakesTheBatter () {
		string output = host.run("scene3 3 1", "wait 6\ndrag ba u2\nwait 1.3\ndrag ba u1\ndrag ba u4\nwait 3.8\ndrag ba u3\nwait 1\n"
			+ batter + "tap next");
		Assert.Contains("become child 5", output);
		Assert.Contains("LoadLevel scene4", output);
	}

	[Fact]
	public void theBasketCatchesOnlyStars () {
		// The basket is dragged onto the bowl, so the two share an x, yet the bowl must get no
		// parent and ba no child.
		host.run("scene3 3 1", "wait 4\ndrag ba bowl\nwait 0.5");
		Assert.Equal(GameObject.Find("bowl").transform.position.x, GameObject.Find("ba").transform.position.x);
		Assert.Null(GameObject.Find("bowl").transform.parent);
		Assert.Equal(0, GameObject.Find("ba").transform.childCount);
	}
}
