/*
 * Runs scene9 through host.run with scripted taps and checks the printed text for an ad notice,
 * one rating page and level loads.
 */
using System.Text.RegularExpressions;
using Xunit;

public class scene9Tests {
	[Fact]
	public void showsAnAdOpensTheRatingOnceAndLeaves () {
		string output = host.run("scene9 3 1", "tap rateus\ntap rateus\ntap replay");
		Assert.Contains("an ad would show", output);
		// Rateus is tapped twice, but the output must match "rating page" exactly once.
		Assert.Single(Regex.Matches(output, "rating page"));
		Assert.Contains("LoadLevel scene1", output);
		Assert.Contains("LoadLevel MainMenu", host.run("scene9 3 1", "tap home"));
	}
}
