/*
 * Checks soldiers in scene 2: a soldier patrols back and forth between waypoints, switches from
 * patrol to attack when the player is within 20 units or within 80 while firing, then runs at the
 * player and hurts it once within reach. Each soldier also dies on its own static isdie flag,
 * counts exactly one kill and vanishes about 1.2 seconds later.
 */
using UnityEngine;
using Xunit;

public class SoldierTests : Play
{
	[Fact]
	public void ASoldierWalksToItsFirstWaypointOnToTheSecondAndBack()
	{
		Load(2);
		Transform soldier = Find<Transform>("Soldier1");
		Wait(1);
		Assert.Equal(28, soldier.position.z, 1);
		Wait(1);
		Assert.Equal(30, soldier.position.z, 1);
		Assert.Equal(0, soldier.eulerAngles.y, 0);
		Wait(1);
		Assert.Equal(32, soldier.position.z, 1);
		Wait(2);
		Assert.Equal(28, soldier.position.z, 1);
	}

	/// <summary>
	/// The cases bracket both limits: 19 without firing attacks and 21 does not; 79 while firing
	/// attacks and 81 does not.
	/// </summary>
	[Theory]
	[InlineData(19, false, true)]
	[InlineData(21, false, false)]
	[InlineData(79, true, true)]
	[InlineData(81, true, false)]
	public void ASoldierSwitchesToAttackWithin20OrWithin80WhileThePlayerFires(float distance, bool firing, bool attacks)
	{
		Load(2);
		GameObject soldier = GameObject.Find("Soldier1");
		Find<Transform>("Player").position = soldier.transform.position + new Vector3(distance, 0, 0);
		MSPFps.isfire = firing;
		EngineHost.Frame();
		Assert.Equal(attacks, soldier.GetComponent<MarineTroopHitDownToRun>().enabled);
		Assert.Equal(!attacks, soldier.GetComponent<PatrolBehavior>().enabled);
	}

	[Fact]
	public void AnActiveSoldierRunsAtThePlayerAndAttacksWithinReach()
	{
		Load(2);
		Transform player = Find<Transform>("Player");
		Transform soldier = Find<Transform>("Soldier1");
		player.position = soldier.position + new Vector3(15, 0, 0);
		Wait(0.5f);
		float distance = Vector3.Distance(player.position, soldier.position);
		Assert.InRange(distance, 5, 12);
		Assert.Equal(10000, GamePlay.playerHealth);

		Wait(3);
		Assert.True(GamePlay.playerHealth < 10000);
		Assert.True(Find<GamePlay>("HUD").counttexture > 0);
		Assert.Contains("invoke called", log.ToString());
		Assert.DoesNotContain("ZombieHitPlayer", log.ToString());
	}

	[Fact]
	public void EachSoldierDiesOnItsOwnFlagCountsOneKillAndGoesAfter1209Ms()
	{
		Load(2);
		// The level-cleared panel at 25 kills would freeze time.
		Find<gameend>("HUD").enabled = false;
		for (int n = 1; n <= 38; n++)
		{
			// Reflection reaches the flags isdie1 to isdie38 by name; one frame after each flag is
			// raised, the score equals n and the flag has been cleared.
			System.Reflection.FieldInfo flag = typeof(MSPFps).GetField("isdie" + n);
			flag.SetValue(null, true);
			EngineHost.Frame();
			Assert.Equal(n, GamePlay.score);
			Assert.False((bool)flag.GetValue(null));
			Assert.False(Find<MarineTroopHitDownToRun>("Soldier" + n).enabled);
			// The soldier is still there at 1.18 seconds and gone by 1.23 seconds, which brackets
			// the 1209 milliseconds in the test name.
			Wait(1.18f);
			Assert.NotNull(GameObject.Find("Soldier" + n));
			Wait(0.05f);
			Assert.Null(GameObject.Find("Soldier" + n));
		}
	}

	[Fact]
	public void ASecondFlagWithinTwoSecondsCountsNoSecondKill()
	{
		Load(2);
		MSPFps.isdie1 = true;
		EngineHost.Frame();
		MSPFps.isdie1 = true;
		EngineHost.Frame();
		Assert.Equal(1, GamePlay.score);
	}
}
