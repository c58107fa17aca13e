/*
 * Clicks the Main Menu and SelectGameMode screens at pixels from the top left of the 1280 by 720
 * screen. It then checks the links printed by OpenURL, the level that the player loaded last, the
 * PlayerPrefs toggles and the audio sources. ClickSounded stops FX after reading it, so each check
 * sees only new clicks.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void MoreAndRateOpenTheirLinksAndEscapeQuits()
	{
		// FX at 0 keeps the click sound on.
		PlayerPrefs.SetInt("FX", 0);
		// As a game scene that paused the game leaves it.
		Time.timeScale = 0;
		Open("Main Menu");
		var fx = Named("FX").GetComponent<AudioSource>();
		Do("click 869 618");
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=SelroNix%27s&hl=en", Printed);
		Assert.True(ClickSounded(fx));
		Do("click 1069 618");
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=com.selronixs.jungle.sniper.hunting.animals", Printed);
		Assert.True(ClickSounded(fx));
		// Opening the menu is expected to put timeScale back to 1 from the 0 set above.
		Assert.Equal(1, Time.timeScale);
		Assert.False(Host.quit);
		Do("key Escape");
		Assert.True(Host.quit);
	}

	[Fact]
	public void PlayOpensTheModePickerWhoseButtonsLeadOn()
	{
		PlayerPrefs.SetInt("FX", 0);
		Open("Main Menu");
		var fx = Named("FX").GetComponent<AudioSource>();
		Do("click 984 442");
		Assert.True(fx.isPlaying);
		// LoadLevel only records the name; Player loads it after the frame and prints the line
		// that Level reads.
		Assert.Equal("SelectGameMode", Level);
		Do("click 1052 377");
		Assert.Equal("EndLessScene", Level);
		Assert.True(MainMenu.IsEndLessMode);
		// EndLessScene is loaded by now, so the mode picker is opened again for each remaining
		// button.
		Open("SelectGameMode");
		Do("click 1117 480");
		Assert.Equal("SelectObjective", Level);
		Assert.False(MainMenu.IsEndLessMode);
		Open("SelectGameMode");
		Do("click 1042 592");
		Assert.Equal("Main Menu", Level);
	}

	[Fact]
	public void EachToggleFlipsOnceAClickAndSoundFollows()
	{
		PlayerPrefs.SetInt("Music", 0);
		PlayerPrefs.SetInt("FX", 0);
		Open("Main Menu");
		Do("show");
		AudioSource music = Named("Music").GetComponent<AudioSource>(), fx = Named("FX").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		Assert.True(Drawn("button musicOnStyle") && Drawn("button soundOnStyle"));
		Do("click 469 618", "show");
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.False(music.isPlaying);
		Assert.True(ClickSounded(fx));
		Assert.True(Drawn("button musicOffStyle"));
		// Both buttons of the pair are drawn in this pass, and only the first sees the click.
		Do("click 469 618", "show");
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.True(music.isPlaying);
		Assert.True(ClickSounded(fx));
		Assert.True(Drawn("button musicOnStyle"));
		// Both clicks come with FX just set to 1, so neither is expected to sound.
		Do("click 669 618", "click 469 618");
		Assert.Equal(1, PlayerPrefs.GetInt("FX"));
		Assert.False(ClickSounded(fx));
		Do("click 669 618", "show");
		Assert.Equal(0, PlayerPrefs.GetInt("FX"));
		Assert.True(ClickSounded(fx));
		Assert.True(Drawn("button soundOnStyle"));
	}

	[Fact]
	public void TheBestEndlessKillCountShowsInTheMenu()
	{
		PlayerPrefs.SetInt("BestHunt", 3);
		Open("EndLessScene");
		Do("show");
		Assert.True(Drawn("label lablestyle \"Best\"") && Drawn("label lablestyle \"3\""));
		SpawnStags.enemykilled = 2;
		Do("show");
		Assert.True(Drawn("label lablestyle \"Current\"") && Drawn("label lablestyle \"2\""));
		Assert.Equal(3, PlayerPrefs.GetInt("BestHunt"));
		SpawnStags.enemykilled = 7;
		Do("show");
		// A current count above the stored best is expected to overwrite BestHunt.
		Assert.Equal(7, PlayerPrefs.GetInt("BestHunt"));
		Open("Main Menu");
		Do("show");
		Assert.True(Drawn("label def \" 7\""));
	}
}
