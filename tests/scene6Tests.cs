/*
 * Plays scene6 through the host. intoTheOven opens the door, drags the raw shp2 into the oven and
 * shuts the door. oven then starts the timer with btn, waits for it to finish, reopens the door
 * and drags the baked sh2 to the tray. Each level test adds its level's part and expects scene7.
 * The others check the countdown, a wrong card pair, and that btn does nothing while the door is
 * open.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class scene6Tests {
	const string intoTheOven = "wait 1\ntap dor\nwait 1\ndrag shp2 oven\nwait 1\ntap dor\nwait 1\n";
	const string oven = intoTheOven + "tap btn\nwait 7\ntap dor\nwait 1\ndrag sh2 tray\nwait 1\n";

	static float alpha (string name) {
		return GameObject.Find(name).GetComponent<tk2dSprite>().color.a;
	}

	[Fact]
	public void level1BakesTheShapeAndGoesOnToScene7 () {
		string output = host.run("scene6 1 2", oven + "tap next");
		Assert.Contains("LoadLevel scene7", output);
		Assert.NotNull(GameObject.Find("btn3"));
	}

	[Fact]
	public void level2PlaysTheCardsAfterTheOven () {
		string output = host.run("scene6 2 2", oven + "tap c1\ntap c5\nwait 1.5\ntap c2\ntap c6\nwait 1.5\n"
			+ "tap c3\ntap c7\nwait 1.5\ntap c4\ntap c8\nwait 1.5\ntap next");
		Assert.Contains("LoadLevel scene7", output);
	}

	[Fact]
	public void level3TapsTheSixItemsAfterTheOven () {
		string output = host.run("scene6 3 2", oven + "wait 4\ntap g1\ntap g2\ntap g3\ntap g4\ntap g5\ntap g6\nwait 0.5\ntap next");
		Assert.Contains("LoadLevel scene7", output);
	}

	[Fact]
	public void theTimerCountsDownAndSwapsTheShapeAt5 () {
		host.run("scene6 1 2", intoTheOven + "tap btn");
		tk2dTextMesh count = GameObject.Find("count").GetComponent<tk2dTextMesh>();
		List<string> shown = new List<string>();
		// 400 frames of 0.02 s are 8 s of game time. A text is recorded only when it differs from
		// the last one, so each count appears once.
		for (int frame = 0; frame < 400; frame++) {
			if (count.text != "" && (shown.Count == 0 || shown[shown.Count - 1] != count.text)) {
				shown.Add(count.text);
				// From the fifth number shown, "5", on, sh2 is visible and shp2 is hidden; before
				// that it is the other way round.
				Assert.Equal(shown.Count > 4 ? 1 : 0, alpha("sh2"));
				Assert.Equal(shown.Count > 4 ? 0 : 1, alpha("shp2"));
			}
			play.run("wait " + Engine.step);
		}
		Assert.Equal("9 8 7 6 5 4 3 2 1 0", string.Join(" ", shown));
		Assert.True(GameObject.Find("dor").GetComponent<tk2dButton>().enabled);
	}

	[Fact]
	public void aWrongPairTurnsBackAndCanBePickedAgain () {
		host.run("scene6 2 2", "tap c1\ntap c2\nwait 1.5");
		// After the wrong pair, z1 and z2 are both back at alpha 0. Then c2 with c6 and c1 with c5
		// leave all four z sprites at 1.
		Assert.Equal(0, alpha("z1") + alpha("z2"));
		host.then("tap c2\ntap c6\nwait 1.5\ntap c1\ntap c5\nwait 1.5");
		Assert.Equal(4, alpha("z1") + alpha("z2") + alpha("z5") + alpha("z6"));
	}

	[Fact]
	public void theOvenWaitsForTheDoorToCloseOnTheShape () {
		// btn is tapped with the door open, both before and after the shape goes in. The clock
		// must stay silent until the door is shut.
		host.run("scene6 1 2", "tap btn\nwait 1\ntap dor\nwait 1\ntap btn\ndrag shp2 oven\nwait 1\ntap btn\nwait 1");
		Assert.False(GameObject.Find("clock").GetComponent<AudioSource>().isPlaying);
		host.then("tap dor\nwait 1\ntap btn");
		Assert.True(GameObject.Find("clock").GetComponent<AudioSource>().isPlaying);
	}
}
