/*
 * Scene tests that drive the animal selection screen with scripted clicks, then check which single
 * object NextObjective shows, the FX click sound, which arrow buttons are drawn, and which level
 * loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SelectionTests : SceneTest
{
	/// <summary>Through the menu, which sets the number of animals.</summary>
	static void OpenSelection()
	{
		Open("Main Menu");
		Do("click 984 442", "click 1117 480", "show");
	}

	/// <summary>
	/// Single throws unless exactly one of NextObjective's objects is active, so every read also
	/// checks that only one animal is visible.
	/// </summary>
	static string Shown => Find<NextObjective>().objects.Single(o => o.activeSelf).name;

	[Fact]
	public void NextAndPreviousStayWithinTheAnimalsAndShowTheMatchingOne()
	{
		PlayerPrefs.SetInt("FX", 0);
		OpenSelection();
		var fx = Named("FX").GetComponent<AudioSource>();
		string[] animals = { "Animal 0", "Boar", "Animal 2", "Animal 3" };
		Assert.Equal(animals[0], Shown);
		Assert.False(Drawn("button btnPrevious"));
		// Stepping forward from index 1 to 3 leaves the last animal shown, which matches the
		// printed "Select :3" and the undrawn Next button.
		for (int i = 1; i < 4; i++)
		{
			Do("click 1107 338", "show");
			Assert.Equal(animals[i], Shown);
			Assert.True(ClickSounded(fx));
		}
		Assert.Contains("Select :3", Printed);
		Assert.False(Drawn("button btnNext"));
		// Stepping back from 2 to 0 returns to the first animal.
		for (int i = 2; i >= 0; i--)
		{
			Do("click 154 338", "show");
			Assert.Equal(animals[i], Shown);
			Assert.True(ClickSounded(fx));
		}
		Assert.False(Drawn("button btnPrevious"));
		Do("click 1142 644");
		Assert.True(fx.isPlaying);
		Assert.Equal("LevelOnMap", Level);
		OpenSelection();
		// FX is looked up again after OpenSelection, so the check reads the source from the new
		// load.
		fx = Named("FX").GetComponent<AudioSource>();
		Do("click 117 623");
		Assert.True(fx.isPlaying);
		Assert.Equal("Main Menu", Level);
	}

	[Fact]
	public void OnlyAClickOnTheMapTriggerLoadsTheMap()
	{
		OpenSelection();
		Do("click 640 100");
		Assert.Equal("SelectObjective", Level);
		Do("click 640 360");
		Assert.Equal("LevelOnMap", Level);
	}

	/// <summary>Every animal is shown as the scene loads, the boar too, until NextObjective's first Update.</summary>
	[Fact]
	public void AClickWhileTheBoarIsShownPicksIt()
	{
		Open("SelectObjective");
		Do("click 640 100");
		// Here the click sets the selection to 1, the boar's place in the order above.
		Assert.Equal(1, SelectGameMode.selectedObject);
		Assert.Equal("Boar", Shown);
	}
}
