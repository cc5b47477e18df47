/*
 * Checks the menu and level-select scenes: the play button loads the level select while another
 * button only opens an address, a stage unlocks only when the previous stage's saved flag is
 * exactly "true", and each stage button loads its build index.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void PlayOpensTheLevelSelectAndTheSecondButtonHandsItsAddressOn()
	{
		Load(0);
		Click(250, 400);
		Assert.Contains("OpenURL: ", log.ToString());
		Assert.Equal(0, Application.loadedLevel);
		Click(250, 200);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void AStageStaysLockedUntilTheStageBeforeIsClearedExactly()
	{
		Load(1);
		Assert.True(Drew("level2Locked"));
		// "True" with a capital letter does not unlock, so the saved value must match "true" case
		// for case.
		PlayerPrefs.SetString("level1cleared", "True");
		EngineHost.Frame();
		Assert.True(Drew("level2Locked"));
		PlayerPrefs.SetString("level1cleared", "true");
		EngineHost.Frame();
		Assert.False(Drew("level2Locked"));
		Assert.True(Drew("level3Locked"));
		Click(440, 370);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void StageOneIsAlwaysOpenAndLoadsBuildIndexTwo()
	{
		Load(1);
		Click(200, 350);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void ThePickerSlotsLoadBuildIndexTwoThreeAndFour()
	{
		// No scene carries the three-slot picker: here every scene is one.
		EngineHost.sceneBuilder = level => Scenes.Add<levels>(new GameObject("Picker"));
		Load(0);
		Click(200, 400);
		Assert.Equal(2, Application.loadedLevel);
		Click(650, 400);
		Assert.Equal(3, Application.loadedLevel);
		Click(1100, 400);
		Assert.Equal(4, Application.loadedLevel);
	}
}
