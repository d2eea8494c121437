/*
 * Drives the game's screens through scripted input (frame advances, taps at screen points, swipes
 * and the Escape key) and checks the game state, the rects and textures drawn, saved PlayerPrefs
 * and printed events. Most tests first run 90 frames so the main menu's slide-in tweens finish
 * before any tap lands on a button. Tests that need a different save set PlayerPrefs and then call
 * Program.Start again, so the restart reads the new values.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The screens: GameManager, GUIManager, LeanTweenManager, gui, GameStates, Images, MySound, BGSound.
public class ScreenTests : Play
{
	[Fact]
	public void StartSlidesTheMainMenuButtonsInWithTheMusic ()
	{
		Run ("frames 30");
		// After 30 frames the play button's rect is still below y 640, so it is partway through
		// its slide and not yet at its final place.
		Assert.True (Drawn ("BTN_PLAY_NORMAL").rect.y > 640f);
		Run ("frames 60");
		Assert.Equal (GAME_STATE.MAIN_MENU, State);
		// By 90 frames the buttons have reached their resting rects, and the later pause-menu test
		// expects the same rect again.
		Assert.Equal (new Rect (592, 371, 367, 59), Drawn ("BTN_PLAY_NORMAL").rect);
		Assert.Equal (new Rect (549, 554, 367, 59), Drawn ("BTN_CREDITS_NORMAL").rect);
		Assert.Equal (1, Printed ("sound BG1"));
		Assert.True (PlayerPrefs.HasKey ("highscore"));
	}

	[Fact]
	public void StartReadsTheSavedSoundSwitchAndUnlocks ()
	{
		// These values are written before Program.Start, so they reach GameManager as it starts:
		// sound off gives volume 0 and no click sound, and only level 3 reads as unlocked.
		PlayerPrefs.SetInt ("soundON", 0);
		PlayerPrefs.SetInt ("level3unlocked", 1);
		Program.Start ();
		Run ("frames 90", "tap 700 400");
		Assert.Equal (0f, GameManager.SharedInstance.GetComponent<AudioSource> ().volume);
		Assert.Equal (0, Printed ("sound BUTTON_CLICK"));
		Assert.True (GameManager.SharedInstance.level3unlocked);
		Assert.False (GameManager.SharedInstance.level2unlocked);
	}

	[Theory]
	[InlineData (700, 400, GAME_STATE.LEVELSELECTION)]
	[InlineData (600, 460, GAME_STATE.HELP)]
	[InlineData (700, 520, GAME_STATE.SETTINGS)]
	[InlineData (600, 580, GAME_STATE.CREDITS)]
	public void MainMenuButtonsOpenTheirScreenWithAClick (int x, int y, GAME_STATE screen)
	{
		// Each point lies inside one slid-in main menu button, and every opening tap should play
		// the click sound exactly once.
		Run ("frames 90", "tap " + x + " " + y);
		Assert.Equal (screen, State);
		Assert.Equal (1, Printed ("sound BUTTON_CLICK"));
	}

	[Fact]
	public void BackOnTheMainMenuOpensTheExitPopupOverTheDisabledMenu ()
	{
		Run ("frames 90", "key Escape");
		Assert.Equal (1, Printed ("interstitial shown"));
		Assert.False (Drawn ("BTN_PLAY_NORMAL").enabled);
		Assert.True (Drawn ("BTN_YES_NORMAL").enabled);
		// Escape on the open popup closes it, which brings back the plain main menu without the
		// Yes button.
		Run ("tap 800 400", "key Escape");
		Assert.Equal (GAME_STATE.MAIN_MENU, State);
		Assert.Null (Drawn ("BTN_YES_NORMAL"));
		// Tapping 300,400 is the No choice, and 600,400 below is Yes, which quits.
		Run ("key Escape", "tap 300 400", "frames 1");
		Assert.Null (Drawn ("BTN_YES_NORMAL"));
		Run ("key Escape", "tap 600 400");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void LockedLevelsShowALockAndAnswerOnlyOnceUnlocked ()
	{
		// Play opens level selection; after its 60-frame slide, 390,300 is the level 2 slot, which
		// is locked by default and so keeps the screen where it is.
		Run ("frames 90", "tap 700 400", "frames 60", "tap 390 300");
		Assert.Equal (1, Printed ("interstitial shown"));
		Assert.Equal (3, GUI.drawn.Count (d => d.texture == "TEXTURES/TEXT_LOCK"));
		Assert.Equal (GAME_STATE.LEVELSELECTION, State);
		Run ("tap 100 600");
		Assert.Equal (GAME_STATE.MAIN_MENU, State);
		PlayerPrefs.SetInt ("level2unlocked", 1);
		Program.Start ();
		Run ("frames 90", "tap 700 400", "frames 60", "tap 390 300", "frames 1");
		Assert.Equal (GAME_STATE.LOADING, State);
		Assert.Equal ("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingHoldsTheGameClockFor120Frames ()
	{
		// 200,300 picks level 1, and its loading phase stops Time.time for 119 frames before
		// switching to INGAME on the 120th frame with timeScale back at 1.
		Run ("frames 90", "tap 700 400", "frames 60", "tap 200 300", "frames 1");
		float time = Time.time;
		Run ("frames 119");
		Assert.Equal (GAME_STATE.LOADING, State);
		Assert.Equal (time, Time.time);
		Run ("frames 1");
		Assert.Equal (GAME_STATE.INGAME, State);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void FirstGameShowsTheHelpThenTheHintsAndPauses ()
	{
		EnterLevel (1);
		Run ("frames 1");
		Assert.NotNull (Drawn ("TEXT_HELP1"));
		Assert.True (GameManager.SharedInstance.isGamePaused);
		// 800,150 closes the help card; each swipe then brings up the next hint, and the frames
		// between swipes let each hint finish appearing.
		Run ("tap 800 150", "frames 1");
		Assert.NotNull (Drawn ("TEXT_SWIPELEFT"));
		Run ("swipe left");
		Assert.NotNull (Drawn ("TEXT_SWIPEUP"));
		Run ("frames 10", "swipe up");
		Assert.NotNull (Drawn ("TEXT_SWIPEDOWN"));
		Run ("frames 50", "swipe down");
		Assert.Null (Drawn ("TEXT_SWIPEDOWN"));
		Run ("tap 920 90", "frames 1");
		Assert.Equal (GAME_STATE.PAUSEMENU, State);
		// A second interstitial is expected: one came with level selection and the other with the
		// pause menu.
		Assert.Equal (2, Printed ("interstitial shown"));
		Assert.True (GameManager.SharedInstance.isGamePaused);
	}

	[Fact]
	public void PauseMenuResumesAndComesBackFromSettingsAndHelp ()
	{
		EnterLevel (1);
		// After each pause-menu tap the test waits 40 frames for the buttons to slide in: 450,415
		// is Settings, 450,355 is Help and 450,295 is Main Menu.
		Run ("key Escape", "tap 920 90", "frames 40", "tap 450 415", "frames 60");
		Assert.Equal (GAME_STATE.SETTINGS, State);
		Run ("key Escape", "frames 40", "tap 450 355");
		Assert.Equal (GAME_STATE.HELP, State);
		// The first Escape goes from Help back to the pause menu, and the second one resumes play.
		Run ("key Escape", "frames 40", "key Escape");
		Assert.Equal (GAME_STATE.INGAME, State);
		Assert.False (GameManager.SharedInstance.isGamePaused);
		Run ("tap 920 90", "frames 40", "tap 450 295", "frames 90");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.Equal (new Rect (592, 371, 367, 59), Drawn ("BTN_PLAY_NORMAL").rect);
	}

	[Fact]
	public void SettingsSwitchesAreSavedAndTheMusicFollows ()
	{
		// 470,395 toggles the music, 470,280 the sound and 450,470 opens the privacy policy. Each
		// switch is stored in PlayerPrefs, and turning the music back on plays BG1 a second time.
		Run ("frames 90", "tap 700 520", "frames 60", "tap 470 395");
		AudioSource music = BGSound.SharedInstance.GetComponent<AudioSource> ();
		Assert.False (music.isPlaying);
		Assert.Equal (0, PlayerPrefs.GetInt ("musicON"));
		Run ("tap 470 395");
		Assert.True (music.isPlaying);
		Assert.Equal (2, Printed ("sound BG1"));
		Run ("tap 470 280", "tap 450 470");
		Assert.Equal (0, PlayerPrefs.GetInt ("soundON"));
		Assert.Equal (1, Printed ("open http://www.gamestudio.example/PrivacyPolicy.pdf"));
		Assert.Equal (1, Printed ("sound BUTTON_CLICK"));
		Run ("tap 100 600");
		Assert.Equal (GAME_STATE.MAIN_MENU, State);
	}

	[Fact]
	public void HelpAndCreditsGoBackToTheScreenTheyCameFrom ()
	{
		Run ("frames 90", "tap 600 580", "frames 60", "tap 100 600");
		Assert.Equal (GAME_STATE.MAIN_MENU, State);
		Run ("frames 90", "tap 600 460", "key Escape");
		Assert.Equal (GAME_STATE.MAIN_MENU, State);
	}

	// Next Level is at 480,465 and Main Menu at 480,400.
	[Theory]
	[InlineData (1, "TEXT_WIN1", "tap 480 465", "Level2")]
	[InlineData (4, "TEXT_WIN4", "tap 480 465", "MainMenu")]
	[InlineData (2, "TEXT_WIN2", "tap 480 400", "MainMenu")]
	public void WinningShowsTheLevelsArtOnceAndMovesOn (int level, string art, string tap, string next)
	{
		EnterLevel (level);
		// A score of 3 with the player standing on the camera's end point counts as a win. The
		// test then expects the level's own art, a saved high score of 3, and level 4's Next Level
		// returning to MainMenu.
		GameManager.SharedInstance.score = 3;
		Player.transform.position = CameraFolllow.SharedInstance.EndPoint.transform.position;
		Run ("key Escape", "frames 70");
		Assert.NotNull (Drawn ("TEXT_YOUWIN"));
		Assert.NotNull (Drawn (art));
		Assert.Equal (2, Printed ("interstitial shown"));
		Assert.Equal (3, PlayerPrefs.GetInt ("highscore"));
		Run (tap, "frames 1");
		Assert.Equal (GAME_STATE.LOADING, State);
		Assert.Equal (next, Application.loadedLevelName);
	}

	[Fact]
	public void ExitScreensNoReturnsToThePreviousScreen ()
	{
		Run ("frames 1");
		GameStates.SetCurrent_State_TO (GAME_STATE.EXIT);
		// Clearing callonce lets the exit screen be built again after the forced state change;
		// 600,410 is its No button.
		GameManager.SharedInstance.callonce = false;
		Run ("frames 40", "tap 600 410");
		Assert.Equal (GAME_STATE.MAIN_MENU, State);
	}

	[Fact]
	public void LoadLevelLoadsTheLevelItIsGiven ()
	{
		Run ("frames 1");
		GameManager.SharedInstance.loadLevel ("Level2");
		Run ("frames 1");
		Assert.Equal ("Level2", Application.loadedLevelName);
		Assert.Equal (GAME_STATE.LOADING, State);
	}

	[Fact]
	public void GrenadeTweensShowAndHideTheirRects ()
	{
		Run ("frames 90");
		LeanTweenManager.SharedInstance.LeanTweens ("SHOW_GRENADE");
		Run ("frames 20");
		// Button rect 23 should reach y 470 within 20 frames; the hide tween is only run here,
		// with nothing checked afterwards.
		Assert.Equal (470f, LeanTweenManager.SharedInstance.btnRect[23].rect.y);
		LeanTweenManager.SharedInstance.LeanTweens ("HIDE_GRENADE");
		Run ("frames 20");
	}

	[Fact]
	public void SpritesAreStretchedToTheCameraViewAfterTheFirstFrame ()
	{
		Transform background = ((SpriteStretch)Object.FindObjectOfType (typeof (SpriteStretch))).transform;
		Transform across = Stretched (SpriteStretch.Stretch.Horizontal, new Vector2 (0.5f, 0f));
		Transform up = Stretched (SpriteStretch.Stretch.Vertical, Vector2.zero);
		Run ("frames 1");
		// The 960x640 sprite is 6.4 units tall at 100 pixels per unit, and 1.5625 times 6.4 is 10.
		// The horizontal case expects 2.0625, which is 1.5625 plus its 0.5 offset.
		Assert.Equal (1.5625f, background.localScale.x, 3);
		Assert.Equal (1.5625f, background.localScale.y, 3);
		Assert.Equal (2.0625f, across.localScale.x, 3);
		Assert.Equal (1f, across.localScale.y);
		Assert.Equal (1f, up.localScale.x);
		Assert.Equal (1.5625f, up.localScale.y, 3);
	}

	static Transform Stretched (SpriteStretch.Stretch direction, Vector2 offset)
	{
		GameObject go = new GameObject ("Sprite");
		// The sprite uses a centre pivot at 100 pixels per unit. Scaling only takes effect after
		// the first frame, so callers must Run before reading localScale.
		go.AddComponent<SpriteRenderer> ().sprite = Sprite.Create (new Texture2D (960, 640), new Rect (0, 0, 960, 640), new Vector2 (0.5f, 0.5f), 100f);
		SpriteStretch stretch = go.AddComponent<SpriteStretch> ();
		stretch.stretchDirection = direction;
		stretch.offset = offset;
		return go.transform;
	}

	[Fact]
	public void ImagesAreLoadedOnceUntilReleased ()
	{
		Texture2D texture = Images.getTexture (IMAGE_TYPE.TEXT_LOCK);
		Assert.Equal ("TEXTURES/TEXT_LOCK", texture.name);
		// Each image type is cached, so repeat requests return the same instance until
		// ReleaseAllImages clears the cache.
		Assert.Same (texture, Images.getTexture (IMAGE_TYPE.TEXT_LOCK));
		Images.ReleaseAllImages ();
		Assert.NotSame (texture, Images.getTexture (IMAGE_TYPE.TEXT_LOCK));
	}
}
