/*
 * Plays scene8 through the host at all three levels. bagged taps laz and drags pack2 into the bag.
 * coins then drags mo to the till, taps c1 and c2 and then next. reader instead drags the card cd
 * to the reader, and card taps the digit button 2. The tests check the saved progress, the four
 * count texts and what follows them.
 */
using UnityEngine;
using Xunit;

public class scene8Tests {
	const string bagged = "wait 3.5\ntap laz\nwait 1.5\ndrag pack2 bag\nwait 0.5\n";
	const string coins = bagged + "drag mo till\nwait 0.5\ntap c1\ntap c2\nwait 2.5\ntap next";
	const string reader = bagged + "wait 4.5\ndrag cd reader\nwait 1.5\n";
	const string card = reader + "tap 2\nwait 0.5\n";

	static string text (string name) {
		return GameObject.Find(name).GetComponent<tk2dTextMesh>().text;
	}

	[Fact]
	public void level1PaysWithCoinsAndSavesLevel2 () {
		// PlayerPrefs is shared static memory across tests, so each test first sets the key it
		// reads.
		PlayerPrefs.SetInt("level2_saves", 0);
		string output = host.run("scene8 1 2 3", coins);
		Assert.Equal(1, PlayerPrefs.GetInt("level2_saves"));
		Assert.Contains("LoadLevel scene1", output);
	}

	[Fact]
	public void aSavedLevelIsNotWrittenAgain () {
		PlayerPrefs.SetInt("level3_saves", 2);
		string output = host.run("scene8 2 2 3", coins);
		Assert.Equal(2, PlayerPrefs.GetInt("level3_saves"));
		Assert.Contains("LoadLevel scene1", output);
	}

	[Fact]
	public void level3PaysByCardWithTheNumber2372 () {
		host.run("scene8 3 2 1", card + "tap 3\nwait 0.5\ntap 7\nwait 0.5\ntap 2\nwait 0.5");
		Assert.Equal("2372", text("count1") + text("count2") + text("count3") + text("count4"));
		Assert.True(GameObject.Find("plus").GetComponent<tk2dButton>().enabled);
		host.then("tap plus\nwait 1.5\ntap next\nwait 0.5");
		Assert.NotNull(GameObject.Find("rateus"));
	}

	[Fact]
	public void threeAndSevenTakeOneTapEach () {
		// Repeated taps on 3 and on 7 add nothing, so only three digits show.
		host.run("scene8 3 2 1", card + "tap 3\nwait 0.5\ntap 3\nwait 0.5\ntap 7\nwait 0.5\ntap 7\nwait 0.5");
		Assert.Equal("237", text("count1") + text("count2") + text("count3") + text("count4"));
	}

	[Fact]
	public void digitsTappedTogetherEachFillTheirOwnSlot () {
		host.run("scene8 3 2 1", reader + "tap 2\ntap 2\nwait 0.5");
		Assert.Equal("2", text("count1"));
		host.run("scene8 3 2 1", card + "tap 3\ntap 7\nwait 0.5\ntap 2\nwait 0.5");
		Assert.Equal("2372", text("count1") + text("count2") + text("count3") + text("count4"));
	}
}
