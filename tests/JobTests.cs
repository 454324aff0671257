using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts and the engine stand-in share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {
	/// <summary>
	/// Takes console output, where Application.OpenURL writes the fan page address.
	/// </summary>
	StringWriter output = new StringWriter();
	/// <summary>
	/// Game's labels in draw order after its first frame; a hit lowers the second by 10 and adds
	/// 1000 to the third.
	/// </summary>
	static readonly string[] hud = { "10", "100", "0", "LEVEL 1" };
	
	public JobTests () {
		Console.SetOut(output);
		Program.Build();
		Host.Load("Game");
		Host.Frame(1 / 60f);
	}
	
	static int Count (string name) {
		return Host.Live.Count(g => g.name == name);
	}
	
	// Ten hits on the object, gap frames apart, after the first frame of the Game screen; then the frame that completes the level and one that draws it alone.
	static void Break (int gap) {
		for (int hit = 0; hit < 10; hit++) {
			// Tap is itself one frame, so hits land gap frames apart; counting the constructor's
			// frame, the tenth hit comes at (2 + 9 × gap)/60 s of game time.
			if (hit > 0) Program.Wait((gap - 1) / 60f);
			Host.Tap(400, 240);
		}
		Program.Wait(2 / 60f);
	}
	
	[Fact]
	public void HomeShowsTitleOpensGameAndMoreGames () {
		Host.Load("Home");
		Host.Frame(1 / 60f);
		Assert.Equal(new[] { "TAP TO BREAK" }, Host.Labels);
		Host.Tap(400, 440);
		Assert.Contains(DataCenter.fanPageURL, output.ToString());
		Host.Tap(400, 240);
		Assert.Contains("NOW LOADING...", Host.Labels);
		Host.Frame(1 / 60f);
		Assert.Equal(hud, Host.Labels);
	}
	
	[Fact]
	public void HudCountsDown () {
		Assert.Equal(hud, Host.Labels);
		Program.Wait(1);
		Assert.Equal(new[] { "9", "100", "0", "LEVEL 1" }, Host.Labels);
	}
	
	[Fact]
	public void TapOnObjectHitsAndTapBesideDoesNot () {
		Host.Tap(100, 240);
		Assert.Equal(hud, Host.Labels);
		Assert.False(Host.Live.Single(g => g.name == "breakable").GetComponent<Animation>().isPlaying);
		Host.Tap(400, 240);
		Assert.True(Host.Live.Single(g => g.name == "breakable").GetComponent<Animation>().isPlaying);
		Assert.Equal(new[] { "10", "90", "1000", "LEVEL 1" }, Host.Labels);
		Assert.Equal(1, Count("hitFX"));
		Assert.Equal(1, Count("scoreVFX"));
		Program.Wait(2.9f);
		// Both effects are still live 2.9 s after the hit and gone by 3.1 s.
		Assert.Equal(2, Count("hitFX") + Count("scoreVFX"));
		Program.Wait(0.2f);
		Assert.Equal(0, Count("hitFX") + Count("scoreVFX"));
	}
	
	// Ten hits count ten in DataCenter, and the hit speed is ten hits over the seconds taken.
	[Theory]
	[InlineData(6, "AWESOME!")]
	[InlineData(10, "GREAT!")]
	[InlineData(15, "NICE!")]
	public void TenthHitBreaksObjectAndCompletesLevel (int gap, string title) {
		Break(gap);
		Assert.Equal(10, DataCenter.hitCounter);
		Assert.Equal(0, Count("breakable"));
		Assert.Equal(1, Count("ragdoll"));
		Assert.Equal(1, Count("explosionCollider"));
		Vector3 at = Host.Live.Single(g => g.name == "explosionCollider").transform.position;
		Assert.Equal((0f, 0f, -1f), (at.x, at.y, at.z));
		// For gap 6 the tenth hit is at 56/60 s, so ceil(10 − 0.93) = 10 gives 100000, and hit
		// speed is 600/57 ≈ 10.53.
		int timeBonus = (int)Math.Ceiling(10 - (2 + 9 * gap) / 60.0) * 10000;
		Assert.Equal(new[] {
			"TIME BONUS: " + timeBonus, "LEVEL BONUS: 100000",
			"HIT SPEED: " + Math.Round(600.0 / (3 + 9 * gap), 2) + " hits/sec!", title
		}, Host.Labels);
		Assert.Equal(10 * 1000 + 100000 + timeBonus, DataCenter.score);
		Program.Wait(0.05f);
		Assert.Equal(0, Count("explosionCollider"));
	}
	
	[Fact]
	public void LevelCompleteButtons () {
		Break(6);
		Host.Tap(400, 348);
		Assert.Contains(DataCenter.fanPageURL, output.ToString());
		Host.Tap(288, 352);
		// The replay loads at the end of the tap's frame; this frame draws it.
		Host.Frame(1 / 60f);
		Assert.Equal(hud, Host.Labels);
		Assert.Equal(1, Count("breakable"));
		Break(6);
		Host.Tap(512, 352);
		Host.Frame(1 / 60f);
		Assert.Equal(new[] { "TAP TO BREAK" }, Host.Labels);
	}
	
	[Fact]
	public void TimeUpStopsScoringAndReplays () {
		Program.Wait(10.1f);
		Assert.Equal(new[] { "TIME UP!" }, Host.Labels);
		// A tap after time up leaves score at 0 and HP at 100.
		Host.Tap(480, 240);
		Assert.Equal(0, DataCenter.score);
		Assert.Equal(100, DataCenter.updateHP);
		Host.Tap(400, 240);
		Host.Frame(1 / 60f);
		Assert.Equal(hud, Host.Labels);
	}
}
