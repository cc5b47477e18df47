using UnityEngine;
using Xunit;

public class MenuTests : Play
{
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
