/*
 * Starts the built example.dll with a scene name and feeds it commands on standard input. Each run
 * has its own prefs file, passed through the PLAYERPREFS variable. The helpers pick lines by their
 * ending and parse the time stamp and position out of them. Tests run one at a time, as the
 * assembly attribute requires.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example as a user would, commands on standard input, and reads the lines it prints.
static class Play
{
	public static string Prefs(string seed = "")
	{
		// A new temp file per call keeps one test's saved values out of another, unless a test
		// passes the same file on.
		var file = Path.GetTempFileName();
		File.WriteAllText(file, seed);
		return file;
	}

	public static string[] Scene(string scene, params string[] commands) => Run(Prefs(), scene, commands);

	public static string[] Run(string prefs, string scene, params string[] commands)
	{
		var start = new ProcessStartInfo("dotnet", new[] { Path.Combine(AppContext.BaseDirectory, "example.dll"), scene })
		{ RedirectStandardInput = true, RedirectStandardOutput = true };
		start.Environment["PLAYERPREFS"] = prefs;
		using var p = Process.Start(start);
		p.StandardInput.Write(string.Join("\n", commands) + "\n");
		// Closing input makes ReadLine return null, so the example unloads and exits.
		p.StandardInput.Close();
		// Output is read to the end before waiting for exit, so a full pipe cannot stall the
		// process.
		var lines = p.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		p.WaitForExit();
		return lines;
	}

	/// <summary>
	/// Expects the line to start with "[" and takes the number up to "]".
	/// </summary>
	public static double Stamp(string line) => double.Parse(line[1..line.IndexOf(']')], CultureInfo.InvariantCulture);

	public static bool Has(this string[] lines, string what) => lines.Any(l => l.EndsWith("] " + what));

	// The game time of the nth line that reports what.
	public static double At(this string[] lines, string what, int nth = 0)
	{
		var found = lines.Where(l => l.EndsWith("] " + what)).ToArray();
		Assert.True(found.Length > nth, "no line " + what + " in\n" + string.Join("\n", lines));
		return Stamp(found[nth]);
	}

	// Where the nth show of name put the object.
	public static (double x, double y) Pos(this string[] lines, string name, int nth = 0)
	{
		// ElementAt throws when fewer than nth+1 shows of the name were printed.
		var line = lines.Where(l => l.Contains("] " + name + ": at (")).ElementAt(nth);
		var xy = line[(line.IndexOf('(') + 1)..line.IndexOf(')')].Split(", ");
		return (double.Parse(xy[0], CultureInfo.InvariantCulture), double.Parse(xy[1], CultureInfo.InvariantCulture));
	}
}
