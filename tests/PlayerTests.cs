/*
 * Checks the player in scene 2: firing kills the soldier ahead and counts a kill, the Vertical
 * axis walks forward at five units a second, turning with Mouse X and walking up to the target
 * board makes it stand, six hits knock it down and walking back raises it again, and the pickup
 * spins at fifty degrees a second.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Play
{
	[Fact]
	public void FiringKillsTheSoldierAheadAndTheVerticalAxisMovesForward()
	{
		Load(2);
		Fire();
		Assert.True(MSPFps.isfire);
		Assert.Equal(1, GamePlay.score);
		// Soldier1 is still there 1.15 seconds after the shot and gone by 1.25 seconds.
		Wait(1.15f);
		Assert.NotNull(GameObject.Find("Soldier1"));
		Wait(0.1f);
		Assert.Null(GameObject.Find("Soldier1"));
		Assert.NotNull(GameObject.Find("Soldier2"));

		EngineHost.SetAxis("Vertical", 1);
		Wait(1);
		Assert.Equal(5, Find<Transform>("Player").position.z, 1);
	}

	[Fact]
	public void TheTargetStandsNearFallsAfterSixHitsAndRisesOnReturn()
	{
		Load(2);
		Transform player = Find<Transform>("Player");
		Transform board = Find<Transform>("TargetMSP");
		EngineHost.SetAxis("Mouse X", 1);
		Wait(1);
		EngineHost.SetAxis("Mouse X", 0);
		Assert.Equal(270, Find<Transform>("TargetSocle").eulerAngles.y, 0);
		Assert.Equal(-90, Tilt(board), 0);

		Walk(1);
		Assert.Equal(3, player.position.x, 1);
		Assert.Equal(0, Tilt(board), 0);
		for (int i = 0; i < 5; i++) Fire();
		Wait(1);
		Assert.Equal(0, Tilt(board), 0);
		Fire();
		Wait(1);
		Assert.Equal(-90, Tilt(board), 0);

		Walk(-1);
		Walk(1);
		Assert.Equal(0, Tilt(board), 0);
	}

	// The board's tilt, from -180 to 180 degrees: 0 standing, -90 down.
	static float Tilt(Transform board)
	{
		// Unity reports eulerAngles.x from 0 to 360, so a board lying down at 270 becomes -90
		// here.
		float x = board.localRotation.eulerAngles.x;
		return x > 180 ? x - 360 : x;
	}

	// 3 units at the player's 5 a second, then a second to settle.
	static void Walk(float direction)
	{
		EngineHost.SetAxis("Vertical", direction);
		Wait(0.6f);
		EngineHost.SetAxis("Vertical", 0);
		Wait(1);
	}

	[Fact]
	public void ThePickupTurnsFiftyDegreesASecond()
	{
		Load(2);
		Transform pickup = Find<Transform>("Pickup");
		float before = pickup.eulerAngles.y;
		Wait(1);
		Assert.Equal(before + 50, pickup.eulerAngles.y, 1);
	}
}
