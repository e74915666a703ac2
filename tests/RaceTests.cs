/*
 * The race's jobs: the checkpoint, the timer, and each track's scoreboard from the start countdown
 * to the finish panel, its ad, Retry, Home and Exit.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test loads a track through the example's builder and plays the race with text commands, so
/// every wait counts in frames of 0.25 s; most tests are theories over every numbered track and the
/// base ScoreBoard level.
/// </summary>
public class RaceTests : Play
{
	public static IEnumerable<object[]> Tracks = Enumerable.Range(1, 11).Select(n => new object[] { "Scene_" + n });
	/// <summary>
	/// Build maps each Scene_n to its ScoreBoard_n type, and it maps the base level, named
	/// ScoreBoard itself, to ScoreBoard.
	/// </summary>
	public static IEnumerable<object[]> AllTracks = Tracks.Append(new object[] { "ScoreBoard" });

	[Fact]
	public void ThePlayerAtACheckpointStartsThePromptAndAnyOtherColliderStopsIt()
	{
		Load("Scene_1");
		Run("wait 0.25", "enter Checkpoint Player", "wait 0.25");
		Assert.Equal(1, Printed("xxxx"));
		Assert.True(Shows("Touch For Reverse"));
		Run("enter Checkpoint AI", "wait 4");
		Assert.Equal(1, Printed("xxxx"));
		Assert.False(Shows("Touch For Reverse"));
	}

	[Fact]
	public void TheTimerCountsDownOnlyWithUseTimer()
	{
		Load("Scene_1");
		new GameObject("Idle").AddComponent<time>().countdownTime = 60;
		// Nothing resets Time.time between tests, so the expected lines are built from the clock:
		// start is the clock in the first of the five frames, and both lines end with the clock
		// after the fifth.
		float start = Time.time + 0.25f;
		Run("wait 1.25");
		Assert.Equal(2, Printed(Time.time + " : " + start + ":59"));
		Assert.Equal(2, Printed(Time.time + " : 0:0"));
	}

	public static IEnumerable<object[]> Countdowns = Tracks.Select(t => new object[] { t[0], "gui", new[] { "5", "4", "3", "2", "1", "Go !!!" } })
		.Append(new object[] { "ScoreBoard", "scoreboard", new[] { "xxxxx", "xxxxx", "xxxxx" } });

	[Theory]
	[MemberData(nameof(Countdowns))]
	public void TheStartCountdownShowsOneTextASecondThenNone(string level, string style, string[] texts)
	{
		Load(level);
		// Each text must last four frames, one second, and then four frames draw none; six texts
		// give 28 frames.
		List<string> expected = texts.SelectMany(t => Enumerable.Repeat(t, 4)).Concat(Enumerable.Repeat<string>(null, 4)).ToList();
		List<string> seen = expected.Select(_ =>
		{
			Run("wait 0.25");
			// SingleOrDefault also fails the test if two texts of that style are drawn in one
			// frame.
			return GUI.drawn.SingleOrDefault(d => d.style == style)?.content;
		}).ToList();
		Assert.Equal(expected, seen);
	}

	[Theory]
	[MemberData(nameof(AllTracks))]
	public void TheReversePromptShowsThreeSecondsAndAfreshOnTheNextCheck(string level)
	{
		Load(level);
		Run("wait 7");
		for (int i = 0; i < 2; i++)
		{
			// The prompt still shows at 2.75 s and is gone at 3 s; the second pass shows that a
			// new check starts it again.
			Run("send ScoreBoard check", "wait 2.75");
			Assert.True(Shows("Touch For Reverse"));
			Run("wait 0.25");
			Assert.False(Shows("Touch For Reverse"));
		}
	}

	[Theory]
	[MemberData(nameof(AllTracks))]
	public void Check1HidesThePromptAndStopsItsTimerUntilTheNextCheck(string level)
	{
		Load(level);
		Run("wait 7", "send ScoreBoard check", "wait 1", "send ScoreBoard check1", "wait 4");
		Assert.False(Shows("Touch For Reverse"));
		// The second before check1 plus these two seconds make the three, so check1 paused the
		// prompt's time and did not clear it.
		Run("send ScoreBoard check", "wait 1.75");
		Assert.True(Shows("Touch For Reverse"));
		Run("wait 0.25");
		Assert.False(Shows("Touch For Reverse"));
	}

	[Theory]
	[MemberData(nameof(AllTracks))]
	public void ThePlayersFinishOpensThePanelWithTheSumOfAllFinishes(string level)
	{
		Load(level);
		Run("wait 0.25");
		Assert.True(Shows("Number_Win"));
		Run("send ScoreBoard check_winner_AI 2", "wait 1");
		Assert.False(Shows("Background_Win"));
		// Value turns the 2 sent earlier and this 1 into ints, and the panel shows their sum, 3.
		Run("send ScoreBoard check_winner 1", "wait 0.25");
		Assert.True(Shows("Background_Win"));
		Assert.True(Shows("Number_Win"));
		Assert.Contains(GUI.drawn, d => d.content == (level == "ScoreBoard" ? "Number :3" : "No. 3") && d.style == "scoreboard");
	}

	[Theory]
	[MemberData(nameof(Tracks))]
	public void TheInterstitialIsShownOnceAfterTheAdDelay(string level)
	{
		// Scene_3 waits four seconds before its ad and the others wait two; the ad must come
		// within the next second, and only once.
		int delay = level == "Scene_3" ? 4 : 2;
		Load(level);
		Run("wait 0.25", "send ScoreBoard check_winner 1", "wait " + delay);
		Assert.Equal(0, Printed("Interstitial shown"));
		Run("wait 1");
		Assert.Equal(1, Printed("Interstitial shown"));
		Run("wait 2");
		Assert.Equal(1, Printed("Interstitial shown"));
	}

	[Theory]
	[MemberData(nameof(AllTracks))]
	public void RetryReloadsTheTrackAndItsCountdown(string level)
	{
		Load(level);
		// Button_Retry is no object, so the click presses the centre of the last button drawn with
		// that content, and Button returns true in the next frame's MouseUp.
		Run("wait 0.25", "send ScoreBoard check_winner 1", "wait 7", "click Button_Retry", "wait 0.25");
		// Retry on the base level loads Scene_3, whose countdown opens with 5.
		Assert.Equal(level == "ScoreBoard" ? "Scene_3" : level, Application.loadedLevelName);
		Run("wait 0.25");
		Assert.True(Shows("5"));
		Assert.False(Shows("Background_Win"));
	}

	[Theory]
	[InlineData(false, -60, 620)]
	[InlineData(true, 490, 400)]
	public void ScoreBoardsHomeLoadsTheMenuAndExitQuitsDuringTheRaceAndOnThePanel(bool finished, float x, float y)
	{
		void Race()
		{
			Load("ScoreBoard");
			Run("wait 0.25");
			if (finished)
			{
				Run("send ScoreBoard check_winner 1", "wait 0.25");
			}
		}
		Race();
		// Home sits at (-60, 620) during the race and at (490, 400) on the finish panel; at 100 by
		// 100, the click lands at (-10, 670) or at (540, 450).
		Assert.Equal(new Rect(x, y, 100, 100), GUI.drawn.Single(d => d.content == "Button_Home").position);
		Run("click Button_Home", "wait 0.25");
		Assert.Equal("Menu", Application.loadedLevelName);
		Race();
		Run("click Button_Exit", "wait 0.25");
		Assert.True(Application.hasQuit);
	}
}
