/*
 * Drives a LoadingScreen through its states and checks what each state turns on. While loading it
 * shows the loading text, once loaded it waits for a tap, and after an error a tap runs the
 * caller's handler. The tests also cover how the screen picks its tip and stats panels and when it
 * starts the level. Shown builds and shows a screen; Loaded also calls LevelWasLoaded(false), the
 * step a tap needs before it starts the level. The controller field supplies the
 * GamePlayController whose levelStarted flag the tests read, and Logged captures console output to
 * look for the interstitial message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PelreRio.MultiplayerGameFramework.Google.Example;
using UnityEngine;
using Xunit;

public class LoadingScreenTests : EngineTest {

	/// <summary>
	/// Created for every test so starting the level has a controller to flag.
	/// </summary>
	readonly GamePlayController controller = new GameObject("GamePlayController").AddComponent<GamePlayController>();

	static LoadingScreen Shown(){
		LoadingScreen screen = Program.BuildLoadingScreen();
		screen.Show();
		return screen;
	}

	static LoadingScreen Loaded(){
		LoadingScreen screen = Shown();
		screen.LevelWasLoaded(false);
		return screen;
	}

	/// <summary>
	/// Swaps Console.Out for a StringWriter while action runs, then puts the previous writer back
	/// and returns what was written.
	/// </summary>
	static string Logged(Action action){
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		action();
		Console.SetOut(console);
		return log.ToString();
	}

	[Fact]
	public void ShowShowsLoading_DisconnectAfterTenSecondsOnlyInMultiplayer_PressingItLeaves(){
		// Without a MultiPlayerGC in the scene the disconnect button stays hidden even after 11
		// seconds.
		LoadingScreen single = Shown();
		Assert.True(single.textLoading.transform.parent.gameObject.activeSelf);
		Assert.False(single.textTapToStart.gameObject.activeSelf);
		Engine.Frame(11);
		Assert.False(single.forceDisconnectButton.gameObject.activeSelf);

		new GameObject("MultiPlayerGC").AddComponent<MultiPlayerGC>();
		LoadingScreen multi = Shown();
		// With one present the button appears at exactly 10 seconds: hidden at 9.5, shown after
		// another 0.5.
		Engine.Frame(9.5f);
		Assert.False(multi.forceDisconnectButton.gameObject.activeSelf);
		Engine.Frame(0.5f);
		Assert.True(multi.forceDisconnectButton.gameObject.activeSelf);

		multi.forceDisconnectButton.gameObject.SendMessage("OnMouseUpAsButton");
		Assert.False(multi.forceDisconnectButton.gameObject.activeSelf);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ShowTipShowsTheTipAndHidesStats_SamsungBuildShowsControllerHelpOnFirstFiveLoads(){
		LoadingScreen screen = Shown();
		screen.textStats.transform.parent.gameObject.SetActive(true);
		screen.friendsHighScores.gameObject.SetActive(true);
		// TAP_TO_START is a text key, so the screen shows its translation; showing a tip hides the
		// stats panel and friends' scores made visible above.
		screen.ShowTip("TAP_TO_START");
		Assert.Equal("Tap to start", screen.textTip.text);
		Assert.True(screen.textTip.gameObject.activeSelf);
		Assert.False(screen.textStats.transform.parent.gameObject.activeSelf);
		Assert.False(screen.friendsHighScores.gameObject.activeSelf);

		// In a Samsung build the controller help replaces the tip on each of the first five loads,
		// and the count of those loads is saved under SAMSUNG_CONTROLLER_SHOW.
		GConst.SamsungBuild = true;
		for(int load = 1; load <= 5; load++){
			LoadingScreen samsung = Shown();
			samsung.ShowTip("TAP_TO_START");
			Assert.True(samsung.samsungControllerHelp.activeSelf);
			Assert.False(samsung.textTip.gameObject.activeSelf);
		}
		Assert.Equal(5, PlayerPrefs.GetInt("SAMSUNG_CONTROLLER_SHOW"));
	}

	[Fact]
	public void StatsShowTextsCountsNamesAndTextures_WithFriendsScoresOnlyKills(){
		LoadingScreen screen = Shown();
		// With no friends' scores object, monster stats show all three lines; labels and counts
		// use matching blank lines so each count lines up with its label.
		screen.friendsHighScores = null;
		screen.textTip.gameObject.SetActive(true);
		screen.ShowMonsterStats(MonsterType.Flyer, 4, 2, 1);
		Assert.Equal("Kills\n\n\n\nAngry kills\n\n\n\n\nDeaths", screen.textStats.text);
		Assert.Equal("4\n\n\n\n2\n\n\n\n\n1", screen.textStatsCounts.text);
		Assert.Equal("Flyer", screen.textCharacterName.text);
		Assert.Equal("Loading_Paper_Tip/Paper_Flyer", screen.statsTransparentImage.material.mainTexture.name);
		Assert.True(screen.textStats.transform.parent.gameObject.activeSelf);
		Assert.False(screen.textTip.gameObject.activeSelf);

		screen.ShowCharacterStats(PlayerType.CharacterType.Archer, 9, 8, 7);
		Assert.Equal("Times played\n\n\n\nKills\n\n\n\n\nDeaths", screen.textStats.text);
		Assert.Equal("9\n\n\n\n8\n\n\n\n\n7", screen.textStatsCounts.text);
		Assert.Equal("Archer", screen.textCharacterName.text);
		// Character stats put an empty paper on statsImage and the character's picture on the
		// transparent image, where monster stats put the monster's paper there.
		Assert.Equal("Loading_Paper_Tip/Paper_Empty", screen.statsImage.material.mainTexture.name);
		Assert.Equal("Characters/Archer", screen.statsTransparentImage.material.mainTexture.name);

		// This screen keeps its friendsHighScores, so only the kills label and count are written.
		LoadingScreen withFriends = Shown();
		withFriends.ShowMonsterStats(MonsterType.Giant, 4, 2, 1);
		Assert.Equal("Kills\n\n\n\n", withFriends.textStats.text);
		Assert.Equal("4\n\n\n\n\n", withFriends.textStatsCounts.text);
	}

	[Fact]
	public void ShowScoresShowsFriendsHighestFirst(){
		LoadingScreen screen = Shown();
		// Order is by score, highest first, not by insertion: 30, 20, 10.
		screen.ShowScores(new Dictionary<string, int>{ { "Ann", 10 }, { "Bob", 30 }, { "Cid", 20 } });
		Assert.True(screen.friendsHighScores.gameObject.activeSelf);
		Assert.Equal("Bob 30\nCid 20\nAnn 10", screen.friendsHighScores.GetComponent<TextMesh>().text);
	}

	[Fact]
	public void LevelWasLoadedInstantlyStartsTheLevelAndDestroysTheScreen(){
		LoadingScreen screen = Shown();
		screen.LevelWasLoaded(true);
		Assert.True(controller.levelStarted);
		// A destroyed Unity object compares as false, so this checks that the screen was
		// destroyed.
		Assert.False(screen);
	}

	[Fact]
	public void LevelWasLoadedPromptsForTheDevice(){
		LoadingScreen touch = Loaded();
		// With no joystick names and no build flag set, the prompt asks for a tap; a loaded screen
		// hides the loading text and activates the prompt's grandparent.
		Assert.Equal("Tap to start", touch.textTapToStart.text);
		Assert.False(touch.textLoading.gameObject.activeSelf);
		Assert.True(touch.textTapToStart.transform.parent.parent.gameObject.activeSelf);

		// Either listed joystick name switches the prompt to the A button.
		Input.joystickNames = new[]{ "NVIDIA SHIELD Controller" };
		Assert.Equal("Press A to start", Loaded().textTapToStart.text);
		Input.joystickNames = new[]{ "[extended,wireless] joystick 1" };
		Assert.Equal("Press A to start", Loaded().textTapToStart.text);
		Input.joystickNames = new string[0];
		GConst.GameStickBuild = true;
		Assert.Equal("Press X to start", Loaded().textTapToStart.text);

		// GameStickBuild is still set here, so the OuyaBuild prompt takes precedence over it.
		GConst.OuyaBuild = true;
		LoadingScreen ouya = Loaded();
		Assert.Equal("Press U to start", ouya.textTapToStart.text);
		Assert.True(ouya.ouyaSymbolRestartU.activeSelf);
		// Switching the language to French hides the U symbol that the default language shows.
		Language.Instance.CurrentLanguage = SystemLanguage.French;
		Assert.False(Loaded().ouyaSymbolRestartU.activeSelf);
	}

	[Fact]
	public void LevelWasLoadedShowsTheInterstitialOnlyInADemoBuildWithoutFirstTimeNoAds(){
		// The interstitial appears in the log only when DemoBuild is set and firstTimeNoAds is
		// false.
		Assert.DoesNotContain("interstitial", Logged(() => Loaded()));
		GConst.DemoBuild = true;
		MainMenuView.firstTimeNoAds = true;
		Assert.DoesNotContain("interstitial", Logged(() => Loaded()));
		MainMenuView.firstTimeNoAds = false;
		Assert.Contains("interstitial", Logged(() => Loaded()));
	}

	[Fact]
	public void ATapStartsTheLevelOnlyAfterLevelWasLoaded(){
		LoadingScreen screen = Shown();
		// Before LevelWasLoaded a tap neither starts the level nor destroys the screen.
		screen.gameObject.SendMessage("OnMouseUpAsButton");
		Assert.False(controller.levelStarted);
		Assert.True(screen);

		screen.LevelWasLoaded(false);
		screen.gameObject.SendMessage("OnMouseUpAsButton");
		Assert.True(controller.levelStarted);
		// After loading, the same tap starts the level, hides the cursor and destroys the screen.
		Assert.False(Screen.showCursor);
		Assert.False(screen);
	}

	[Fact]
	public void AfterShowErrorMessageATapRunsTheCallersHandlerInstead(){
		LoadingScreen screen = Loaded();
		screen.forceDisconnectButton.gameObject.SetActive(true);
		int handled = 0;
		// Showing the message also hides the disconnect button, and the handler replaces the
		// default tap action: it runs once, the level stays unstarted and the screen stays alive.
		screen.ShowErrorMessage("Connection lost", (sender, args) => handled++);
		Assert.Equal("Connection lost", screen.textTip.text);
		Assert.True(screen.textTip.gameObject.activeSelf);
		Assert.False(screen.forceDisconnectButton.gameObject.activeSelf);

		screen.gameObject.SendMessage("OnMouseUpAsButton");
		Assert.Equal(1, handled);
		Assert.False(controller.levelStarted);
		Assert.True(screen);
	}

	[Fact]
	public void ShowWaitingForOtherPlayersShowsItsText(){
		LoadingScreen screen = Shown();
		screen.ShowWaitingForOtherPlayers();
		Assert.Equal("Waiting for\nother players", screen.textLoading.text);
	}

	[Fact]
	public void EveryplayRecordsForModesAboveZeroWithTheModesFacecam(){
		// Resets the recorder and facecam flags, sets what the device supports, saves the mode in
		// EVERYPLAY_FACECAM and starts recording, so each case begins from the same state.
		void Record(int mode, bool audioSupported, bool videoSupported = false){
			Everyplay.recording = Everyplay.faceCamSessionRunning = Everyplay.faceCamAudioOnly = Everyplay.faceCamPreviewVisible = false;
			Everyplay.audioRecordingSupported = audioSupported;
			Everyplay.videoRecordingSupported = videoSupported;
			PlayerPrefs.SetInt("EVERYPLAY_FACECAM", mode);
			LoadingScreen.StartEveryplayRecording(null);
		}
		// Mode 0 records nothing.
		Record(0, true);
		Assert.False(Everyplay.recording || Everyplay.faceCamSessionRunning);

		// Mode 1 runs the facecam with a visible, retina-scaled preview at the top right.
		Record(1, true);
		Assert.True(Everyplay.recording && Everyplay.faceCamSessionRunning && Everyplay.faceCamPreviewVisible && Everyplay.faceCamPreviewScaleRetina);
		Assert.False(Everyplay.faceCamAudioOnly);
		Assert.Equal(Everyplay.FaceCamPreviewOrigin.TopRight, Everyplay.faceCamPreviewOrigin);

		// Mode 2 runs the facecam audio-only with no preview.
		Record(2, true);
		Assert.True(Everyplay.recording && Everyplay.faceCamSessionRunning && Everyplay.faceCamAudioOnly);
		Assert.False(Everyplay.faceCamPreviewVisible);

		// Mode 3 records without a facecam; mode 1 also drops the facecam when neither audio nor
		// video recording is supported, but video support alone is enough for it.
		Record(3, true);
		Assert.True(Everyplay.recording);
		Assert.False(Everyplay.faceCamSessionRunning);
		Record(1, false);
		Assert.True(Everyplay.recording);
		Assert.False(Everyplay.faceCamSessionRunning);
		Record(1, false, true);
		Assert.True(Everyplay.recording && Everyplay.faceCamSessionRunning && Everyplay.faceCamPreviewVisible);
	}
}
