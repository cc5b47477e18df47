/*
 * Drives the in-game HUD through loaded scenes and checks what it draws: the kill counter per
 * level, the health image and damage flash as hits land, and the pause, game-over and
 * level-cleared panels with the level each of their buttons loads and the time scale they leave
 * behind. Each test sets shared static state, such as the soldier attack flags, the score or the
 * hit count, and then steps frames so the HUD reacts.
 */
using UnityEngine;
using Xunit;

public class HudTests : Play
{
	/// <summary>
	/// Matches a drawn label holding " : Commandos  0" and then the target, so for scene 2 with no
	/// kills yet the label must end in "0/25"; the two spaces must match exactly.
	/// </summary>
	static bool Counter(string target) { return EngineHost.drawn.Exists(line => line.Contains(" : Commandos  0" + target)); }

	[Fact]
	public void TheKillCounterFollowsTheSceneBesideTheShootButton()
	{
		Load(2);
		Assert.True(Counter("/25"));
		Assert.True(Drew("shootTex"));
		Load(3);
		Assert.True(Counter("/100"));
		Load(4);
		Assert.False(EngineHost.drawn.Exists(line => line.Contains("Commandos")));
		Assert.True(Drew("shootTex"));
	}

	[Fact]
	public void TheHealthImageChangesAtTheThirtiethHitAndDamageShowsWhileAttacked()
	{
		Load(2);
		for (int hit = 1; hit <= 29; hit++)
		{
			MarineTroopHitDownToRun.attack2 = true;
			EngineHost.Frame();
		}
		Assert.True(Drew("healthfull"));
		MarineTroopHitDownToRun.attack2 = true;
		EngineHost.Frame();
		Assert.True(Drew("health1"));

		Assert.False(Drew("damage"));
		MarineTroopHitDownToRun.attackDamge = true;
		EngineHost.Frame();
		Assert.True(Drew("damage"));
		// The damage image is gone again within 0.8 seconds of the attack.
		Wait(0.8f);
		Assert.False(Drew("damage"));
	}

	[Fact]
	public void PauseFreezesTimeAndPlayerControlUntilResumeAndRestartReloadsRunning()
	{
		Load(2);
		MSPFps fps = Find<MSPFps>("Player");
		EngineHost.KeyDown(KeyCode.Escape);
		EngineHost.Frame();
		Assert.True(Drew("gamePause"));
		Assert.Equal(0, Time.timeScale);
		Assert.False(fps.enabled);
		Click(640, 220);
		Assert.Equal(1, Time.timeScale);
		Assert.True(fps.enabled);

		Click(1200, 50);
		Assert.Equal(0, Time.timeScale);
		GamePlay hud = Find<GamePlay>("HUD");
		Click(640, 370);
		// A destroyed Unity object tests false, so this shows that restarting replaced the old
		// scene's HUD.
		Assert.False(hud);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void The460thHitEndsTheGameAndItsMenuButtonLoadsTheMenuRunning()
	{
		Load(2);
		GamePlay hud = Find<GamePlay>("HUD");
		// At 458, the next hit makes 459 and draws no game-over yet, and the one after it makes
		// 460 and ends the game.
		hud.counttexture = 458;
		MarineTroopHitDownToRun.attack2 = true;
		EngineHost.Frame();
		Assert.False(Drew("gameOver"));
		MarineTroopHitDownToRun.attack2 = true;
		EngineHost.Frame();
		Assert.True(Drew("gameOver"));
		Assert.Equal(0, Time.timeScale);
		Assert.False(Find<MSPFps>("Player").enabled);
		Click(640, 490);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TwentyFiveKillsClearTheLevelAndExitLoadsBuildIndexThree()
	{
		Load(2);
		GamePlay.score = 24;
		EngineHost.Frame();
		Assert.False(Drew("levelcleared"));
		GamePlay.score = 25;
		EngineHost.Frame();
		Assert.True(Drew("levelcleared"));
		Assert.Equal("true", PlayerPrefs.GetString("level1cleared"));
		Assert.Equal(0, Time.timeScale);
		Click(640, 490);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheLevelIsClearedOnlyOnceNoSoldierIsLeft()
	{
		Load(2);
		// Soldier38 alone remains, so the next-level panel must not show yet; destroying it as
		// well makes the panel appear.
		for (int n = 1; n <= 37; n++) Object.Destroy(GameObject.Find("Soldier" + n));
		EngineHost.Frame();
		EngineHost.Frame();
		Assert.False(Drew("nextLevel"));
		Object.Destroy(GameObject.Find("Soldier38"));
		EngineHost.Frame();
		EngineHost.Frame();
		Assert.True(Drew("nextLevel"));
		Click(700, 560);
		Assert.Equal(3, Application.loadedLevel);
	}
}
