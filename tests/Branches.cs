/*
 * Checks single branches of the game rules by running the example as a process through Play and
 * reading its stamped lines. The lock test seeds the prefs file so some elements count as owned.
 * Later, a second run reuses one prefs file to see what the first run saved.
 */
using System.IO;
using Xunit;

// The rules and branches that the jobs rest on.
public class Branches
{
	[Fact]
	public void LockShowsWhenItsElementIsNotOwnedAndHidesWhenItIs()
	{
		// The seeded keys follow the elements order. AEwind is 0, and AEthunder, lock4's key, is
		// absent, so both locks stay shown. Fire and earth are non-zero, so their locks are
		// hidden.
		var lines = Play.Run(Play.Prefs("AEwind=0\nAEfire=1\nAEearth=2\n"), "menu", "wait 0.1", "show lock1", "show lock2", "show lock3", "show lock4");
		Assert.True(lines.Has("lock1: at (0.00, 0.00), shown") && lines.Has("lock4: at (0.00, 0.00), shown"));
		Assert.True(lines.Has("lock2: at (0.00, 0.00), hidden") && lines.Has("lock3: at (0.00, 0.00), hidden"));
	}

	[Fact]
	public void OnlyADestroyedEnemyIsRevivedByATriggerWhileACollisionAlwaysMovesIt()
	{
		// No wait follows the click, so no frame runs. Positions change only through the contact
		// handlers.
		var lines = Play.Scene("game", "click", "show enemy1", "show enemy2", "touch enemy1 enemy2", "show enemy1", "show enemy2",
			"hit enemy1 enemy2", "show enemy1", "show enemy2");
		Assert.Equal(lines.Pos("enemy1"), lines.Pos("enemy1", 1));
		Assert.Equal(lines.Pos("enemy2"), lines.Pos("enemy2", 1));
		Assert.True(lines.Has("enemy1: trigger hidup") && lines.Has("enemy2: trigger hidup"));
		Assert.InRange(lines.Pos("enemy1", 2).y - lines.Pos("enemy1").y, 40, 109);
		Assert.InRange(lines.Pos("enemy2", 2).y - lines.Pos("enemy2").y, 40, 109);
	}

	[Fact]
	public void CountdownAndFuelTimerGoDownOneStepAPeriod()
	{
		var lines = Play.Scene("game", "click", "wait 241");
		Assert.Equal(2, lines.At("countdown: text \"MOVE OR \\nFAILED IN 2\"") - lines.At("countdown: text \"MOVE OR \\nFAILED IN 4\""), 0.1);
		Assert.Equal(120, lines.At("gauge: trigger 10"), 0.5);
		Assert.Equal(240, lines.At("gauge: trigger 9"), 0.5);
		Assert.False(lines.Has("gauge: trigger 8"));
	}

	[Fact]
	public void LossesSavedByOneRunAreLoadedByTheNext()
	{
		var prefs = Play.Prefs();
		Play.Run(prefs, "game", "click", "hit car enemy1", "hit car enemy2", "wait 0.1");
		Assert.Contains("kalah=2", File.ReadAllLines(prefs));
		var lines = Play.Run(prefs, "game", "click", "hit car enemy1", "wait 0.1", "hit car enemy2", "wait 0.1");
		// The second run starts from kalah=2 and loses twice more. Exactly one interstitial shows,
		// and the count is then saved as 0.
		Assert.Single(lines, l => l.EndsWith("ad: interstitial shown"));
		Assert.Contains("kalah=0", File.ReadAllLines(prefs));
	}
}
