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
}
