/*
 * Walks each job through the example's scenes by piping commands to a fresh process per scene with
 * Play. It checks the game-time stamps and positions in the printed lines. Commands act only when
 * a wait steps frames, and each wait is cut into frames of 1/60 s. Many expected numbers follow
 * from speeds per second, such as the car's climb, times whole frames. Contacts run at once,
 * between frames.
 */
using System.IO;
using System.Linq;
using Xunit;

// One test a job of shared/JOBS.md, each through the example's own scenes and command loop.
public class Jobs
{
	[Fact]
	public void StartScreenFreezesUntilTheFirstClick()
	{
		// Hold D starts before the click, yet the first show is still (0, 0). After the click, one
		// second gives y 15.
		var lines = Play.Scene("game", "hold D", "wait 1", "show car", "click", "wait 1", "show car");
		Assert.Equal((0, 0), lines.Pos("car"));
		Assert.True(lines.Has("scorepanel: hidden"));
		Assert.True(lines.Has("scorepanel: shown") && lines.Has("startpanel: hidden"));
		Assert.Equal(15, lines.Pos("car", 1).y);
	}

	[Fact]
	public void CarClimbsAndSteersWithBothKeys()
	{
		// The expected positions come to 15 units a second upward and 2 a second sideways while a
		// key is held. One second on D plus 0.5 s more gives (0+2, 15+22.5), and then 0.5 s on A
		// and 0.5 s more give (2-1, 37.5+15).
		var lines = Play.Scene("game", "click", "wait 1", "show car", "hold D", "wait 1", "release D", "wait 0.5", "show car",
			"hold A", "wait 0.5", "release A", "wait 0.5", "show car");
		Assert.Equal((0, 15), lines.Pos("car"));
		Assert.Equal((2, 37.5), lines.Pos("car", 1));
		Assert.Equal((1, 52.5), lines.Pos("car", 2));
		Assert.True(lines.Has("car: kanan = true") && lines.Has("car: kanan = false"));
		Assert.True(lines.Has("car: kiri = true") && lines.Has("car: kiri = false"));
	}

	[Fact]
	public void EnemyHitsKillTheCarAndCountLosses()
	{
		var prefs = Play.Prefs();
		// The first show is 0.5 s after a fuel hit, at y 7.5, that is 15 times 0.5.
		var lines = Play.Run(prefs, "game", "click", "hit car fuel", "wait 0.5", "show car", "hit car enemy1", "wait 0.5", "hit car enemy2", "wait 0.5", "show car");
		Assert.Equal((0, 7.5), lines.Pos("car"));
		Assert.True(lines.Has("gameover: shown") && lines.Has("car: dead = true") && lines.Has("ad: banner shown"));
		Assert.Equal((4, 23.5), lines.Pos("car", 1));
		Assert.Contains("kalah=2", File.ReadAllLines(prefs));
	}

	[Fact]
	public void PickupsGiveMoneyTheShieldAndTheSound()
	{
		// The horn is touched while the shield may be up. The assertions ask for money 20 from the
		// single fuel pickup, a shield that lasts 7 s, and one horn sound.
		var lines = Play.Scene("game", "click", "touch car fuel", "wait 0.1", "touch car powerup", "touch car horn", "wait 0.1",
			"touch car marker", "wait 7.5");
		Assert.True(lines.Has("money: text \"= 20\"") && !lines.Has("money: text \"= 40\""));
		Assert.Equal(7, lines.At("shield: hidden") - lines.At("shield: shown"), 0.1);
		Assert.Single(lines, l => l.EndsWith("car: plays horn"));
	}

	[Fact]
	public void LevelBannersShowAtTheirScoreAndHide()
	{
		// There are 150 fuel pickups, each followed by 6 frames, so about 15 s of play. The later
		// shows measure the car's climb over one second.
		var commands = new[] { "click" }.Concat(Enumerable.Repeat(new[] { "touch car fuel", "wait 0.1" }, 150).SelectMany(c => c));
		var lines = Play.Scene("game", commands.Concat(new[] { "show car", "wait 1", "show car", "touch car fuel", "wait 2.5" }).ToArray());
		Assert.Equal(2, lines.At("level1: hidden") - lines.At("level1: shown"), 0.1);
		Assert.Equal(2, lines.At("level2: hidden") - lines.At("level2: shown"), 0.1);
		Assert.True(lines.At("level2: shown") > lines.At("level1: hidden") + 10);
		Assert.True(lines.Pos("car", 1).y - lines.Pos("car").y > 15);
	}

	[Fact]
	public void AdBannerShowsInTheMenuHidesInPlayAndShowsAfterACrash()
	{
		var lines = Play.Scene("menu", "wait 0.1", "button picker UTAMA", "wait 1.2", "click", "wait 0.1", "hit car enemy1", "wait 0.1");
		// The first banner is shown in the menu before the game loads, and the second comes only
		// after the hide.
		Assert.True(lines.At("ad: banner shown") < lines.At("scene: game loaded", 0));
		Assert.True(lines.At("ad: banner hidden") < lines.At("ad: banner shown", 1));
	}

	[Fact]
	public void FuelGaugeSpendsAStepOnEachReleaseOfA()
	{
		// Release D and hold A fall into the same following frame, since no wait separates them.
		var lines = Play.Scene("game", "click", "wait 0.5", "hold A", "wait 0.1", "release A", "wait 1.1",
			"hold D", "wait 0.1", "release D", "hold A", "wait 0.1", "release A", "wait 1.1");
		Assert.True(lines.At("gauge: trigger 10") > 0.5);
		// Each gauge segment hides one second after its trigger.
		Assert.Equal(1, lines.At("seg10: hidden") - lines.At("gauge: trigger 10"), 0.1);
		Assert.Equal(1, lines.At("seg9: hidden") - lines.At("gauge: trigger 9"), 0.1);
		Assert.False(lines.Has("gauge: trigger 8") || lines.Has("seg8: hidden"));
	}

	[Fact]
	public void TrafficIsDestroyedRevivedAheadAndShowsAnObstacle()
	{
		// The first show follows 6 frames, so y is the start plus 1, which equals kecepatan 10
		// times 0.1 s. The x range ±1.95 and the jump of 40 to 109 are the ranges the test
		// accepts.
		var lines = Play.Scene("game", "click", "wait 0.1", "show enemy1", "show enemy2", "touch car powerup", "touch enemy1 shield",
			"hit car enemy2", "wait 0.5", "show enemy1", "show enemy2", "touch enemy1 enemy2", "show enemy1", "show enemy2", "wait 25");
		for (int i = 0; i < 2; i++)
		{
			var name = "enemy" + (i + 1);
			var (x, y) = lines.Pos(name);
			var stopped = lines.Pos(name, 1);
			var revived = lines.Pos(name, 2);
			Assert.True(x >= -1.95 && x <= 1.95 && y == 30 * (i + 1) + 1);
			Assert.True(lines.Has(name + ": trigger hancur") && lines.Has(name + ": trigger hidup"));
			Assert.Equal(y, stopped.y, 2);
			Assert.InRange(revived.y - stopped.y, 40, 109);
			Assert.InRange(revived.x, -1.95, 1.95);
			var obstacle = lines.First(l => l.Contains("] obs" + (i + 1)) && l.EndsWith(": shown"));
			Assert.InRange(Play.Stamp(obstacle), 7, 24.1);
		}
	}

	[Fact]
	public void PickupsJumpAheadOnTrafficAndAfterBeingTaken()
	{
		var lines = Play.Scene("game", "click", "wait 1", "show fuel", "show powerup", "touch fuel enemy1", "touch powerup enemy1",
			"touch fuel horn", "show fuel", "show powerup", "touch car fuel", "touch car powerup", "wait 0.5", "show fuel", "wait 0.6", "show fuel", "show powerup");
		// Fuel starts at y 20 and moves 5 in one second (kecepatan 5), giving 25. A touch with
		// traffic moves it 80 ahead, and a powerup moves 320 ahead.
		Assert.Equal(25, lines.Pos("fuel").y, 2);
		Assert.Equal(80, lines.Pos("fuel", 1).y - 25, 2);
		Assert.Equal(320, lines.Pos("powerup", 1).y - lines.Pos("powerup").y, 2);
		Assert.True(lines.Has("fuel: trigger hancur") && lines.Has("powerup: trigger hancur"));
		Assert.Equal(2.5, lines.Pos("fuel", 2).y - lines.Pos("fuel", 1).y, 2);
		// Over the 1.1 s after the jump it moves 5.5, and taking it adds another 80.
		Assert.Equal(80 + 5.5, lines.Pos("fuel", 3).y - lines.Pos("fuel", 1).y, 2);
		Assert.Equal(320 + 5.5, lines.Pos("powerup", 2).y - lines.Pos("powerup", 1).y, 2);
	}

	[Fact]
	public void RoadMarkerJumpsAheadOnTrafficAndAfterBeingPassed()
	{
		var lines = Play.Scene("game", "click", "wait 1", "show marker", "touch marker enemy1", "touch marker fuel", "show marker",
			"touch car marker", "wait 0.5", "show marker", "wait 0.6", "show marker");
		// The marker starts at 50 and gains 5 in one second. Traffic moves it kejauhan 100 ahead,
		// to 155. After 0.5 s it is at 157.5, and 0.6 s more plus another 100 after being passed
		// gives 260.5.
		Assert.Equal((0, 55), lines.Pos("marker"));
		Assert.Equal(155, lines.Pos("marker", 1).y, 2);
		Assert.True(lines.Has("marker: trigger hancur"));
		Assert.Equal(157.5, lines.Pos("marker", 2).y, 2);
		Assert.Equal(260.5, lines.Pos("marker", 3).y, 2);
	}

	[Fact]
	public void MoneyLabelShowsTheMoney()
	{
		// Two fuels give 20 and 40, and the powerup adds no money.
		var lines = Play.Scene("game", "click", "wait 0.1", "touch car fuel", "wait 0.1", "touch car fuel", "wait 0.1", "touch car powerup", "wait 0.1");
		Assert.True(lines.Has("money: text \"= 0\"") && lines.Has("money: text \"= 20\"") && lines.Has("money: text \"= 40\""));
		Assert.False(lines.Has("money: text \"= 60\""));
	}

	[Fact]
	public void CountdownGoesDownEachSecondAndHides()
	{
		var lines = Play.Scene("game", "click", "wait 6");
		Assert.True(lines.Has("countdown: text \"MOVE OR \\nFAILED IN 5\""));
		// Countdown steps from 4 to 0 take four seconds, one a second, and the countdown hides
		// before 5.5 s.
		Assert.Equal(4, lines.At("countdown: text \"MOVE OR \\nFAILED IN 0\"") - lines.At("countdown: text \"MOVE OR \\nFAILED IN 4\""), 0.1);
		Assert.True(lines.At("countdown: hidden") < 5.5);
	}

	[Fact]
	public void BonusLabelsSwapOnTheHornAndAddMoney()
	{
		// Only the first horn touch counts: money reaches 5 and never 10. The bonus label stays
		// shown for 2 s.
		var lines = Play.Scene("game", "click", "wait 0.5", "touch notyet fuel", "wait 0.1", "touch notyet horn", "wait 0.1", "touch notyet horn", "wait 2.5");
		Assert.Equal(lines.At("bonus: shown"), lines.At("notyet: hidden"));
		Assert.True(lines.At("bonus: shown") < 1);
		Assert.True(lines.Has("money: text \"= 5\"") && !lines.Has("money: text \"= 10\""));
		Assert.Equal(2, lines.At("bonus: hidden") - lines.At("bonus: shown"), 0.1);
		var untouched = Play.Scene("game", "click", "wait 3");
		// Untouched, notyet hides by itself at 2.5 s and bonus never shows.
		Assert.Equal(2.5, untouched.At("notyet: hidden"), 0.1);
		Assert.False(untouched.Has("bonus: shown"));
	}

	[Fact]
	public void ShopPicksAnElementAndLoadsTheGame()
	{
		// NOBUS goes from 3 to 2 on the purchase. AEwind is written as 0 though it was not seeded.
		// The next menu run keeps NOBUS unchanged.
		var prefs = Play.Prefs("AEfire=1\nNOBUS=3\n");
		var lines = Play.Run(prefs, "menu", "wait 0.1", "button picker USEFIRE", "wait 1.2");
		Assert.True(lines.Has("badge1: hidden") && lines.Has("badge2: hidden"));
		Assert.True(lines.At("badge3: hidden") > 0.1);
		Assert.Equal(1, lines.At("scene: game loaded") - lines.At("badge3: hidden"), 0.1);
		Assert.Contains("NOBUS=2", File.ReadAllLines(prefs));
		Assert.Contains("AEfire=1", File.ReadAllLines(prefs));
		Assert.Contains("AEwind=0", File.ReadAllLines(prefs));
		var next = Play.Run(prefs, "menu", "wait 0.1", "button picker UTAMA", "wait 1.2");
		Assert.True(next.Has("badge3: hidden") && !next.Has("badge2: hidden"));
		Assert.True(next.Has("scene: game loaded") && !next.Has("prefs: NOBUS = 2"));
	}

	[Fact]
	public void BackMenuFlashesThenShowsMainAndCanBeTurnedOff()
	{
		var lines = Play.Scene("menu", "wait 0.1", "hold Escape", "wait 0.1", "release Escape", "wait 1.1");
		Assert.Equal(1, lines.At("main: shown") - lines.At("flash: shown"), 0.1);
		Assert.True(lines.Has("flash: hidden") && lines.Has("back: hidden"));
		var off = Play.Scene("menu", "wait 0.1", "button back FALSEIN", "hold A", "wait 0.1", "release A", "hold Escape", "wait 0.1");
		// With the back menu turned off, Escape still shows the flash, but only after close has
		// hidden.
		Assert.True(off.At("flash: shown") > off.At("close: hidden"));
	}

	[Fact]
	public void TestCarClimbsAndSteers()
	{
		// The test scene has no start screen, so the frame run by Load moves the car too. 61
		// frames at 0.25 give 15.25. Then 1.6 s more gives +24, and x changes by +1 and then -2.
		var lines = Play.Scene("test", "wait 1", "show car", "hold D", "wait 0.5", "release D", "hold A", "wait 1", "release A", "wait 0.1", "show car");
		Assert.Equal((0, 15.25), lines.Pos("car"));
		Assert.Equal((-1, 39.25), lines.Pos("car", 1));
		Assert.True(lines.Has("car: kanan = false") && lines.Has("car: kiri = false"));
	}
}
