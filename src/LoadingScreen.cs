using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PelreRio.MultiplayerGameFramework.Google.Example;
/// <summary>
/// Loading overlay that survives the scene change. Show marks it as persistent, shows the loading
/// text and, for multiplayer handlers, starts a timer for the force-disconnect button. While
/// loading, the caller fills the middle panel with a tip, monster or character stats, or friend
/// scores; showing one hides the others. LevelWasLoaded either starts the level at once or shows a
/// platform-specific start prompt and arms the tap handler. A tap then tells GamePlayController the
/// level can start and destroys the overlay.
/// </summary>
public class LoadingScreen : MonoBehaviour {

	
	
	public Button forceDisconnectButton ;
	
	
	
	public TextMesh textTapToStart;
	public TextMesh textLoading;
	
	public TextMesh textTip;
	
	
	
	public Renderer statsImage;
	public Renderer statsTransparentImage;
	public TextMesh textStats;
	public TextMesh textStatsCounts;
	public TextMesh textCharacterName;
	
	public FriendsHighscores friendsHighScores;
	
	
	
	public GameObject ouyaSymbolRestartU;
    public GameObject samsungControllerHelp;

    private Button thisButton;

	/// <summary>
	/// Stays false until LevelWasLoaded runs without hideInstantly; taps before that are ignored.
	/// </summary>
	private bool itsOkToHideTheLoadingScreen = false;

	/// <summary>
	/// Handlers added here are removed in OnDestroy. Removing the tap handler again after
	/// ShowErrorMessage has already removed it does nothing.
	/// </summary>
	void Awake(){
		
		thisButton = GetComponent<Button>();
		thisButton.clicked += OnButtonTapToStartPressed;
		
		forceDisconnectButton.clicked += OnForceDisconnectButtonPressed;
		
	}
	
	void OnDestroy()
	{
		thisButton.clicked -= OnButtonTapToStartPressed;
		
		forceDisconnectButton.clicked -= OnForceDisconnectButtonPressed;
		
	}
	
	void OnForceDisconnectButtonPressed (object sender, System.EventArgs args)
	{
		
		// Hidden first so the button can only be pressed once per showing.
		forceDisconnectButton.gameObject.SetActive(false);
		GamePlayController.Handler.OnButtonForceDisconnectInLoadingScreedPressed(null, null);
		
	}
	/// <summary>
	/// Runs only when a friends highscore panel is assigned and not destroyed.
	/// </summary>
	public void ShowScores(
		Dictionary<string, int> friendScores){
		
		if(friendsHighScores){
			friendsHighScores.gameObject.SetActive(true);
			friendsHighScores.ShowScores(friendScores);			
		}
	}
	
	public void LevelWasLoaded(bool hideInstantly) {
		
		// Instant path: the level starts and the overlay goes away with no prompt and no ad.
		if(hideInstantly){
			GamePlayController.Handler.ReadyToStartLevel();
			Destroy(gameObject);			
		}else{
			
			// The interstitial is shown only when firstTimeNoAds is off and the build is a demo
			// build or in the iOS first-launch promo period.
			if(!MainMenuView.firstTimeNoAds){
				if(GConst.DemoBuild || GConst.GameFirstLaunchedPromoPeriodIOS){
					ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Startup);
				}
			}
			
			textLoading.gameObject.SetActive(false);
			
			textTapToStart.gameObject.SetActive(true);
			// Also enables the container two levels above the prompt text so that the prompt
			// becomes visible.
			textTapToStart.transform.parent.parent.gameObject.SetActive(true);
			
            // The prompt is chosen in order: Ouya build, then a SHIELD, Amazon box, Samsung or iOS
            // controller, then GameStick build, otherwise plain tap.
            if( GConst.OuyaBuild ) {
                textTapToStart.SetText("PRESS_U_TO_START", true);

                if( Language.Instance.CurrentLanguage == SystemLanguage.English ) {
                    ouyaSymbolRestartU.SetActive(true);

                }else{
                    ouyaSymbolRestartU.SetActive(false);

                }

            } else if (JoyStickInputHelper.IsSHIELD || 
                            GConst.AmazonStreamingBox || 
                            JoyStickInputHelper.SamsungController ||
                            JoyStickInputHelper.IOSControllerConnected
                            ) {
                textTapToStart.SetText("PRESS_A_TO_START", true);
            } else if( GConst.GameStickBuild ) {
                textTapToStart.SetText("PRESS_X_TO_START", true);
            } else {
                textTapToStart.SetText("TAP_TO_START", true);
            }

			itsOkToHideTheLoadingScreen = true;
		}
	}
	
	/// <summary>
	/// Hides the cursor and starts the level, but only after LevelWasLoaded has armed the screen.
	/// </summary>
	private void OnButtonTapToStartPressed(object sender, System.EventArgs ea) {

		if (itsOkToHideTheLoadingScreen) {
			
			ConditionalCompile.ToggleCursor(false);
			GamePlayController.Handler.ReadyToStartLevel();
			
			Destroy(gameObject);
		}
		
	}

	/// <summary>
	/// The EVERYPLAY_FACECAM setting defaults to 1; 0 or below skips recording entirely. A positive
	/// value is cast to FaceCamHeadsetMode. Portrait starts a video facecam previewed at top right,
	/// MircophoneOnly starts an audio-only session, and any other value records without a facecam.
	/// The facecam is used only when the device supports video or audio facecam recording.
	/// </summary>
	public static void StartEveryplayRecording(MonoBehaviour runOn){

		int everyplayFacecamHeadsetMode = PrefsWriter.GetValue<int>("EVERYPLAY_FACECAM", 1);
			
		if(everyplayFacecamHeadsetMode > 0){
			if(Everyplay.FaceCamIsVideoRecordingSupported() || Everyplay.FaceCamIsAudioRecordingSupported()){
				switch((Everyplay.FaceCamHeadsetMode)everyplayFacecamHeadsetMode){
				case Everyplay.FaceCamHeadsetMode.Portrait:
					Everyplay.FaceCamSetAudioOnly(false);
					Everyplay.FaceCamStartSession();
					Everyplay.FaceCamSetPreviewOrigin(Everyplay.FaceCamPreviewOrigin.TopRight);
					Everyplay.FaceCamSetPreviewScaleRetina(true);
					Everyplay.FaceCamSetPreviewVisible(true);
					break;
				case Everyplay.FaceCamHeadsetMode.MircophoneOnly:
					Everyplay.FaceCamSetAudioOnly(true);
					Everyplay.FaceCamStartSession();
					break;
				default:
					break;		
				}
			}
			Everyplay.StartRecording();
		}
	}
	
	/// <summary>
	/// Waits 10 seconds and then reveals the force-disconnect button, but only for MultiPlayerGC or
	/// MultiplayerSTEAM handlers; any other handler ends at once.
	/// </summary>
	IEnumerator ShowForceDisconnect(){
		if( GamePlayController.Handler != null ) {
			if( GamePlayController.Handler is MultiPlayerGC || GamePlayController.Handler is MultiplayerSTEAM) {
				yield return new WaitForSeconds(10);
				forceDisconnectButton.gameObject.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Swaps the tap-to-start handler for the caller's handler, so a later tap runs
	/// eventOnLoadingClicked instead of starting the level. It also hides the stats panel and the
	/// force-disconnect button.
	/// </summary>
	public void ShowErrorMessage(string Message, System.EventHandler eventOnLoadingClicked)
	{
		textTip.SetText(Message, true);
		textTip.gameObject.SetActive(true);
		
		textStats.transform.parent.gameObject.SetActive(false);

		thisButton.clicked -= OnButtonTapToStartPressed;		
		thisButton.clicked += eventOnLoadingClicked;
		forceDisconnectButton.gameObject.SetActive(false);
	}
	
	public void Show(){		
		// Keeps the overlay alive across the level load; it is removed only by the Destroy calls
		// on the start paths.
		DontDestroyOnLoad(gameObject);
		gameObject.SetActive(true);		
		textLoading.transform.parent.gameObject.SetActive(true);		
		textTapToStart.gameObject.SetActive(false);		
		StartCoroutine(ShowForceDisconnect());
	}
	
	/// <summary>
	/// On Samsung builds the first five calls, counted in the stored SAMSUNG_CONTROLLER_SHOW value,
	/// show the controller help instead of the tip. After that the tip shows when Random.value
	/// exceeds 0.3, which is about 70 percent of calls, and the help shows otherwise. Other builds
	/// always show the tip.
	/// </summary>
	public void ShowTip(string tipMessage){
		if(GConst.SamsungBuild){
			int count = EPP.GetInt("SAMSUNG_CONTROLLER_SHOW", 0);
			if(count < 5){
				EPP.SetInt("SAMSUNG_CONTROLLER_SHOW", count + 1);
				samsungControllerHelp.gameObject.SetActive(true);
			}else{
				if(UnityEngine.Random.value > 0.3f){
					ShowTipInternal(tipMessage);
				}else{
					samsungControllerHelp.gameObject.SetActive(true);
				}
			}

		}else{
			ShowTipInternal(tipMessage);
		}
	}
	void ShowTipInternal(string tipMessage){
		textTip.SetText(tipMessage, true);
		textTip.gameObject.SetActive(true);
		
		// Tip and stats share the middle panel, so showing the tip hides the stats panel and the
		// friend scores.
		textStats.transform.parent.gameObject.SetActive(false);
		if(friendsHighScores){
			friendsHighScores.gameObject.SetActive(false);
		}
	}
	
	public void ShowMonsterStats(MonsterType monsterType, int killCount, int angryKillCount, int deathsCount){
		
		// With a friend scores panel present, only the kill count is shown. Otherwise kills, angry
		// kills and deaths are stacked in one text, separated by runs of newlines.
		if(friendsHighScores){
			textStats.SetText(Language.Instance.GetText("KILLS") + "\n\n\n\n", true);
			textStatsCounts.SetText(killCount.ToString() + "\n\n\n\n\n", true);
		}else{
			textStats.SetText("MONSTER_STATS", true);
			textStatsCounts.SetText( killCount+"\n\n\n\n"+angryKillCount+"\n\n\n\n\n"+deathsCount, true);
		}
		
		textStats.transform.parent.gameObject.SetActive(true);
		
		textTip.gameObject.SetActive(false);		
		
		// The name key uses the enum's integer, so a monster type of value 3 gives MONSTER_NAME_3;
		// the texture path below uses the enum's name instead.
		textCharacterName.SetText("MONSTER_NAME_"+((int)monsterType), true);
		
		statsTransparentImage.material.mainTexture = ResourceLoader.LoadTexture("Loading_Paper_Tip/Paper_"+monsterType);		
	}

	/// <summary>
	/// Always shows all three counts, resets statsImage to the empty paper texture and puts the
	/// character's texture on the transparent overlay.
	/// </summary>
	public void ShowCharacterStats(PlayerType.CharacterType characterType, int useCount, int killsCount, int deathsCount){
		
		textStats.SetText("CHARACTER_STATS", true);
		textStatsCounts.SetText( useCount+"\n\n\n\n"+killsCount+"\n\n\n\n\n"+deathsCount, true);
		
		textStats.transform.parent.gameObject.SetActive(true);
				
		statsImage.material.mainTexture = ResourceLoader.LoadTexture("Loading_Paper_Tip/Paper_Empty");
		
		textTip.gameObject.SetActive(false);		

		textCharacterName.SetText("CHARACTER_NAME_"+((int)characterType), true);

		statsTransparentImage.material.mainTexture = ResourceLoader.LoadCharacterTexture(characterType, false);
	}
	
	internal void ShowWaitingForOtherPlayers() {
		// Only the loading text changes; the other panels keep their state.
		textLoading.SetText("WAITING_FOR_PLAYERS_2_ROWS", true);
	}
}
