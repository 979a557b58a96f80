/*
 * Drives the main menu and the level screen through their public button methods, Escape presses
 * and single frames. It then checks PlayerPrefs, which objects GameObject.Find still sees as
 * active, on-screen texts and lines written to Host.Log. Each test starts from the state the
 * GameTest constructor resets, so prefs set at a test's top are the only saved data it has. Click
 * selects a named button in the EventSystem ahead of the call that follows it, as a tap on that
 * button would.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The main menu ("scene1") and the car and level choice ("levelScreen").
public class MenuTests : GameTest
{
	[Fact]
	public void SoundAndMusicSettingsAreSavedAndFollowedInEveryLevel()
	{
		Load("scene1");
		MainMenu menu = Find<MainMenu>();
		// After the first load the three audio prefs read 1 without the test setting any, so sound
		// and music start out on.
		Assert.Equal(new[] { 1, 1, 1 }, new[] { PlayerPrefs.GetInt("Volume"), PlayerPrefs.GetInt("sound"), PlayerPrefs.GetInt("music") });
		Assert.True(Get<AudioSource>("Crowd").isPlaying && menu.audio.isPlaying);
		menu.soundFtn();
		menu.musicFtn();
		// Each toggle turns its pref from 1 to 0, and a sum of 0 needs both off.
		Assert.Equal(0, PlayerPrefs.GetInt("sound") + PlayerPrefs.GetInt("music"));
		Assert.Equal("soundOff", menu.soundImage.sprite.name);
		Assert.False(Get<AudioSource>("ClickSound").enabled || menu.audio.isPlaying);

		// Reloading shows the off state comes from the saved prefs: the menu's flags, the crowd
		// and the music icon all stay off.
		Load("scene1");
		menu = Find<MainMenu>();
		Assert.False(menu.sound || menu.music || Get<AudioSource>("Crowd").isPlaying);
		Assert.Equal("soundOff", menu.musicImg.sprite.name);
		Load("levelScreen");
		Assert.False(Get<AudioSource>("ClickSound").enabled);
		// In the race the engine sound and race music follow the setting, while the crowd is still
		// expected to play.
		Race(1);
		Assert.False(Get<AudioSource>("EngineSound").enabled || Get<AudioSource>("RaceMusic").isPlaying);
		Assert.True(Get<AudioSource>("Crowd").isPlaying);
	}

	[Fact]
	public void SettingsAndQuitDialog_EscapeClosesOpenSettingsFirst()
	{
		Load("scene1");
		MainMenu menu = Find<MainMenu>();
		menu.openSettings();
		Assert.True(Active("SettingsPanel") && Active("NativeAds"));
		// The first Escape only closes the open settings panel and must not open the quit dialog
		// as well.
		Key(KeyCode.Escape);
		Assert.False(Active("SettingsPanel") || Active("QuitPanel"));

		Key(KeyCode.Escape);
		Assert.True(Active("QuitPanel") && !Active("MenuPanel"));
		// Time scale and volume are checked as one sum: 0 with both at 0 while the quit dialog is
		// open, and 2 with both back at 1 once Escape closes it.
		Assert.Equal(0f, Time.timeScale + AudioListener.volume);
		Assert.True(Logged("Unity Ads show"));
		Key(KeyCode.Escape);
		Assert.False(Active("QuitPanel") || Active("QuitAds"));
		Assert.Equal(2f, Time.timeScale + AudioListener.volume);
		menu.yesQuit();
		Assert.True(Logged("Quit"));
	}

	[Fact]
	public void LinksOpenTheStoreAndShareTheGame()
	{
		Load("scene1");
		MainMenu menu = Find<MainMenu>();
		menu.rateUs();
		menu.moreAppsFtn();
		menu.shareFtn();
		// The id is taken from the rate link after its '=', so the test holds for any id. The
		// share line must end with the store page of that same id.
		string id = Host.Log.First(l => l.StartsWith("OpenURL market://details?id=")).Split('=')[1];
		Assert.True(Logged("OpenURL https://play.google.com/store/apps/developer"));
		Assert.EndsWith(" https://play.google.com/store/apps/details?id=" + id, Host.Log.Single(l => l.StartsWith("Share ")));
	}

	[Fact]
	public void PlayShowsTheSplashHidesTheBannerAndLoadsTheLevelScreen()
	{
		Load("scene1");
		// Clearing the log first means the banner and indicator lines count only if playFtn wrote
		// them.
		Host.Log.Clear();
		Find<MainMenu>().playFtn();
		Assert.Equal("levelScreen", Application.loadedLevelName);
		Assert.True(Logged("AdMob banner hide") && Logged("StartActivityIndicator"));
	}

	[Fact]
	public void CarShowroomMovesThroughTheCarsAndBuysOne()
	{
		PlayerPrefs.SetInt("cash", 6000);
		Load("levelScreen");
		levelSelectionScript select = Find<levelSelectionScript>();
		Assert.Equal("$6000", select.cashText.text);
		// Selecting next makes the following changeCarFtn step forward. Selecting previous later
		// steps back.
		Click("next");
		select.changeCarFtn();
		Assert.True(Active("Car V08") && !Active("Car V02") && Active("previous") && Active("Buy"));
		Assert.Equal("$5000", select.priceText.text);
		Assert.Equal("specsV08", select.specs.sprite.name);
		// Buying the $5000 car from $6000 leaves $1000 and stores "true" under the car's name plus
		// "Purchased".
		select.buyFtn();
		Host.Frame();
		Assert.Equal("$1000", select.cashText.text);
		Assert.Equal("true", PlayerPrefs.GetString("Car V08Purchased"));
		Assert.True(Active("Play") && !Active("Buy"));

		// The two cars after V08 cost $10,000 and $20,000, and next is hidden on the last of them,
		// the fourth car.
		select.changeCarFtn();
		Assert.Equal("$10,000", select.priceText.text);
		select.changeCarFtn();
		Assert.Equal("$20,000", select.priceText.text);
		Assert.False(Active("next"));
		Click("previous");
		// Three steps back from the fourth car reach the free first car, where Play shows and
		// previous is hidden.
		for (int i = 0; i < 3; i++) select.changeCarFtn();
		Assert.Equal("Free", select.priceText.text);
		Assert.True(Active("Play") && !Active("previous"));
	}

	[Fact]
	public void BuyingWithoutEnoughCashOpensThePanelAndKeepsTheCash()
	{
		// 4999 is one short of the $5000 price, so the purchase must fail and leave both cash and
		// the purchase flag as they were.
		PlayerPrefs.SetInt("cash", 4999);
		Load("levelScreen");
		Click("next");
		Find<levelSelectionScript>().changeCarFtn();
		Find<levelSelectionScript>().buyFtn();
		Assert.True(Active("InsufficientCash"));
		Assert.Equal(4999, PlayerPrefs.GetInt("cash"));
		Assert.NotEqual("true", PlayerPrefs.GetString("Car V08Purchased"));
	}

	[Fact]
	public void LevelChoiceSavesTheCarAndLevelAndLoadsTheRace()
	{
		Load("levelScreen");
		levelSelectionScript select = Find<levelSelectionScript>();
		// With no car changed, play saves the first car, V02, and swaps the main panel for the
		// level panel.
		select.playFtn();
		Assert.Equal("V02", PlayerPrefs.GetString("selectedCar"));
		Assert.True(Active("LevelPanel") && !Active("MainPanel"));
		PlayerPrefs.SetString("level2Unlocked", "true");
		Click("level2");
		select.levelSelectftn(2);
		Assert.Equal(2, PlayerPrefs.GetInt("levels"));
		Assert.True(Active("Glow2") && !Active("Glow1") && Active("LoadingPanel"));
		string shown = "";
		// One percent text is read per frame: four frames show 0, 30, 60 and 100 percent, and
		// scene0 is loaded after the last.
		for (int i = 0; i < 4; i++)
		{
			Host.Frame();
			shown += select.percentText.text + " ";
		}
		Assert.Equal("0% 30% 60% 100% ", shown);
		Assert.Equal("scene0", Application.loadedLevelName);
	}

	[Fact]
	public void ALockedLevelDoesNotLoad()
	{
		Load("levelScreen");
		levelSelectionScript select = Find<levelSelectionScript>();
		select.playFtn();
		Click("level3");
		// Level 3 has no unlocked pref here, so choosing it keeps the level-1 glow and shows no
		// loading panel. A second of run time later the screen has not changed.
		select.levelSelectftn(3);
		Host.Run(1);
		Assert.Equal("levelScreen", Application.loadedLevelName);
		Assert.True(Active("Glow1") && !Active("Glow3") && !Active("LoadingPanel"));
	}

	[Fact]
	public void BackClosesBundleThenCashPanelThenLevelPanelThenLeaves()
	{
		Load("levelScreen");
		levelSelectionScript select = Find<levelSelectionScript>();
		Click("next");
		select.changeCarFtn();
		select.bundleOpenFtn();
		select.buyFtn();
		// Escape and back close one layer at a time: the bundle first, then the cash panel, then
		// the level panel, and only then the screen itself.
		Key(KeyCode.Escape);
		Assert.True(!Active("BundlePanel") && Active("InsufficientCash"));
		select.backBtn();
		Assert.False(Active("InsufficientCash"));
		select.playFtn();
		Assert.True(Active("LevelPanel"));
		select.backBtn();
		Assert.True(Active("MainPanel") && !Active("LevelPanel"));
		select.backBtn();
		Assert.Equal("scene1", Application.loadedLevelName);
		Load("levelScreen");
		// homeFtn leaves the level screen straight for the main menu.
		Find<levelSelectionScript>().homeFtn();
		Assert.Equal("scene1", Application.loadedLevelName);
	}

	[Fact]
	public void LevelLocksShowUntilTheLevelIsUnlocked()
	{
		// Only level 3's pref is set: lock 1 stays hidden anyway, while locks 2, 4 and 5 remain
		// shown.
		PlayerPrefs.SetString("level3Unlocked", "true");
		Load("levelScreen");
		Assert.False(Active("Lock1") || Active("Lock3"));
		Assert.True(Active("Lock2") && Active("Lock4") && Active("Lock5"));
	}
}
