/*
 * Level-scene tests driven through host commands: placing and cancelling path points, playing to a
 * win or a loss, and the progress, money and ad counters kept in PlayerPrefs. In the end window
 * win code 2 means a win and 1 a loss, and a prefs array value of 2 marks a passed level. Each
 * test starts from empty prefs, so every saved value comes from the commands it runs.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Game {
	[Fact]
	public void PointsCountDownAndStopAtPointNum () {
		Do("load 3");
		Assert.Equal("Level 3", Get<GUIText>("LevelText").text);
		// Taps land at x = -7, -6, ..., -2, one per frame; of the six, five stay as points and the
		// counter text then reads 0.
		for(int n = 0; n < 6; n++) Do("tap " + (n - 7) + " 0", "run 1");
		Assert.Equal(5, Points);
		Assert.Equal("0", Get<GUIText>("PointController").text);
	}

	[Fact]
	public void CancelRemovesTheLastPointAndNothingWithNone () {
		// CancelLast with no points leaves the count at 0; with two, only the second goes and the
		// first keeps its tap position, with z at -0.01.
		Do("load 3", "tap CancelLast", "run 2");
		Assert.Equal(0, Points);
		Do("tap 0 0", "run 1", "tap 1 1", "run 1", "tap CancelLast", "run 2");
		Assert.Equal(1, Points);
		Assert.Equal(new Vector3(0, 0, -0.01f), Get<pointControllerScript>("PointController").pointsCoord[0]);
	}

	[Fact]
	public void PointOnTheFinishInvitesPlayAndReachingItWins () {
		Do("load 2", "tap FinishPoint", "run 1");
		Assert.True(Get<Animator>("PlayButton").GetBool("isPlaying"));
		// The tap at 0 0 after Play adds no point, so the count stays at the single finish point;
		// World1 slot 2 is level 2's.
		Do("tap PlayButton", "tap 0 0", "run 250");
		Assert.Equal(1, Points);
		Assert.Null(GameObject.Find("PathPoint"));
		Assert.Equal(2, Window.win);
		Assert.True(Window.appear);
		Assert.True(Get<Renderer>("Excellent").enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelsPassed"));
		Assert.Equal(2, PlayerPrefsX.GetIntArray("World1")[2]);
	}

	[Theory]
	[InlineData("41", "22", 1)]
	[InlineData("71", "31", 11)]
	public void WinningAWorldLevelSavesItsProgressOnce (string level, string world, int index) {
		// Both cases fit an offset of 40 for World22 and 60 for World31: 41 - 40 = 1 and 71 - 60 =
		// 11, as the map's third buttons open levels 43 and 63.
		PutPointAndPlay(level, "FinishPoint");
		Assert.Equal(2, PlayerPrefsX.GetIntArray("World" + world)[index]);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelsPassedW" + world));
	}

	[Theory]
	[InlineData("0 0")]
	[InlineData("PlayButton")]
	public void MissingTheFinishOrPlayingWithNoPointFails (string tap) {
		// The second case taps PlayButton where a point would go, covering a play with no point;
		// both end with code 1, no Excellent and no progress.
		PutPointAndPlay("3", tap);
		Assert.Equal(1, Window.win);
		Assert.True(Window.appear);
		Assert.False(Get<Renderer>("Excellent").enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("LevelsPassed"));
	}

	[Fact]
	public void RestartReloadsOnlyWhileTheWindowIsUp () {
		// Before play the tap on Restart is taken as a point rather than a reload, so Points is 1.
		Do("load 5", "tap Restart", "run 1");
		Assert.Equal(1, Points);
		// Once the end window is up, Restart reloads: no points, the window hidden and PathPoint
		// back.
		Do("tap PlayButton", "run 150", "tap Restart", "run 1");
		Assert.Equal(0, Points);
		Assert.False(Window.appear);
		Assert.NotNull(GameObject.Find("PathPoint"));
	}

	[Fact]
	public void PortalSendsThePathPointToItsExitAndOn () {
		Do("load 4", "tap EnterPortal", "run 1", "tap FinishPoint", "run 1", "tap PlayButton");
		// The test waits run by run until j leaves 0; at that moment the point must sit on the
		// exit portal, within the stub's Vector3 tolerance.
		PathPointScript path = Get<PathPointScript>("PathPoint");
		while(path.j == 0) Do("run 1");
		Assert.Equal(GameObject.Find("ExitPortal").transform.position, path.transform.position);
		Do("run 250");
		Assert.Equal(2, Window.win);
	}

	[Theory]
	[InlineData(0f)]
	[InlineData(90f)]
	public void ChargeTurnsItsWallByAbout180Degrees (float start) {
		Do("load 4");
		GameObject.Find("Wall").transform.rotation = Quaternion.Euler(new Vector3(0, 0, start));
		Do("tap Charge", "run 1", "tap PlayButton", "run 250");
		// From 0 the angle must land in 178 to 184, and from 90 in 268 to 274, still below 360, so
		// the wrap of eulerAngles does not move it.
		Assert.InRange(GameObject.Find("Wall").transform.eulerAngles.z, start + 178f, start + 184f);
	}

	[Theory]
	[InlineData("ChargePlatformH", "PlatformH", 0)]
	[InlineData("ChargePlatformV", "PlatformV", 1)]
	public void ChargePlatformMovesThreeWidthsAndBackOnTheNextHit (string charge, string platform, int axis) {
		Do("load 4");
		Transform p = GameObject.Find(platform).transform;
		Vector3 start = p.position;
		// The path passes the charge, 0 3 and the charge again, so the platform is hit twice.
		Do("tap " + charge, "run 1", "tap 0 3", "run 1", "tap " + charge, "run 1", "tap PlayButton");
		float moved = 0;
		// The platform ends back at its start, so the largest shift along its axis over 400 runs
		// is kept; a squared distance under 0.01 means within 0.1.
		for(int f = 0; f < 400; f++) {
			Do("run 1");
			moved = System.Math.Max(moved, axis == 0 ? p.position.x - start.x : p.position.y - start.y);
		}
		Assert.InRange(moved, 2.8f, 3.1f);
		Assert.True((p.position - start).sqrMagnitude < 0.01f);
	}

	[Fact]
	public void QuestModeGrowsTheElementAndBlocksPoints () {
		// In quest mode the tap at -6 0 and the tap on Charge add no point; the tap on Charge
		// grows it and its wall to 1.2 to 1.3, back to about 1 after 60 runs, when a tap counts
		// again.
		Do("load 6", "tap Quest", "run 1", "tap -6 0", "run 1");
		Assert.Equal(0, Points);
		Do("tap Charge", "run 1");
		Assert.Equal(0, Points);
		Assert.InRange(GameObject.Find("Charge").transform.localScale.x, 1.2f, 1.3f);
		Assert.InRange(GameObject.Find("Wall").transform.localScale.y, 1.2f, 1.3f);
		Do("run 60");
		Assert.InRange(GameObject.Find("Charge").transform.localScale.x, 0.95f, 1.01f);
		Assert.InRange(GameObject.Find("Wall").transform.localScale.y, 0.95f, 1.01f);
		Do("tap 0 0", "run 1");
		Assert.Equal(1, Points);
	}

	[Fact]
	public void Level1ArrowShowsAfterAPointOnStudyGoesOnPlayAndNotAfterTheWin () {
		Do("load 1");
		Assert.Equal(0f, Get<Renderer>("Arrow").material.color.a);
		Do("tap Study", "run 1");
		// A point on Study makes the arrow fully opaque; Play removes it, and after the win a
		// reload of level 1 brings back neither Arrow nor Study.
		Assert.Equal(1f, Get<Renderer>("Arrow").material.color.a);
		Do("tap PlayButton", "run 2");
		Assert.Null(GameObject.Find("Arrow"));
		Do("run 250", "load 1");
		Assert.Null(GameObject.Find("Arrow"));
		Assert.Null(GameObject.Find("Study"));
	}

	[Fact]
	public void BonusDiamondIsPaidAtTheFinishAndDoesNotComeBack () {
		PutPointAndPlay("bonus1", "FinishPoint");
		Assert.Equal(1, PlayerPrefs.GetInt("Dmoney"));
		Assert.Equal(2, PlayerPrefsX.GetIntArray("Bonus")[1]);
		// The frame after the reload lets the level's scripts run Awake and Start, which must
		// leave the paid Diamond out.
		Do("load bonus1", "run 1");
		Assert.Null(GameObject.Find("Diamond"));
	}

	[Fact]
	public void InterstitialShowsOnEvery14thLevelStart () {
		// Loads 1 to 13 leave no interstitial in stdout; the fourteenth shows one and sets 5lvls
		// back to 0.
		for(int n = 1; n <= 13; n++) Do("load " + n);
		Assert.DoesNotContain("interstitial", output.ToString());
		Do("load 14");
		Assert.Contains("interstitial shown", output.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt("5lvls"));
	}
}
