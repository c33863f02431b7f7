using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class host {
	/// <summary>
	/// Starts play as its start command does, from a new game, feeds it these lines, and returns what it
	/// printed. The scene it ended in stays loaded, for the test to look at or to go on with.
	/// </summary>
	public static string run (string args, string input) {
		GameManager.Instance = new GameManager();
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		try {
			play.Main(args.Split(' '));
		}
		finally {
			Console.SetOut(console);
		}
		return output.ToString();
	}

	/// <summary>
	/// Goes on with the scene that run left loaded.
	/// </summary>
	public static void then (string input) {
		foreach (string line in input.Split('\n'))
			play.run(line);
	}
}
