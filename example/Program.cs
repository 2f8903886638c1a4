// The start: Unity is not here, so this does the engine's part. It builds a scene as the editor
// would, filling public fields before activation, then sends the engine's and NGUI's messages and
// prints what the project's scripts did.
using System;
using UnityEngine;

public static class Program {

	/// <summary>
	/// A null parent leaves the object at the scene root.
	/// </summary>
	static Transform Child(string name, Transform parent){
		Transform child = new GameObject(name).transform;
		child.parent = parent;
		return child;
	}

	/// <summary>
	/// Each call makes a new object, so a second component on the same object needs AddComponent
	/// directly, as the friends' scores TextMesh does.
	/// </summary>
	static T Add<T>(string name, Transform parent) where T : Component, new() {
		return Child(name, parent).gameObject.AddComponent<T>();
	}

	public static Camera BuildCamera(){
		Camera camera = Add<Camera>("Main Camera", null);
		// The button tests' pixel numbers assume this camera pose.
		camera.transform.position = new Vector3(0, 0, -10);
		return camera;
	}

	/// <summary>
	/// The screen and its parts start hidden, as in the scene; Show() brings the screen up.
	/// </summary>
	public static LoadingScreen BuildLoadingScreen(){
		GameObject screenObject = new GameObject("LoadingScreen");
		// Deactivated before any component is added, so their Awake waits until Show and sees
		// every field set below.
		screenObject.SetActive(false);
		screenObject.AddComponent<Button>();
		LoadingScreen screen = screenObject.AddComponent<LoadingScreen>();
		Transform root = screenObject.transform;
		screen.textLoading = Add<TextMesh>("TextLoading", Child("LoadingPanel", root));
		screen.textLoading.text = "Loading...";
		screen.textTapToStart = Add<TextMesh>("TextTapToStart", Child("PromptPanel", Child("PromptBackground", root)));
		screen.textTip = Add<TextMesh>("TextTip", root);
		Transform statsPanel = Child("StatsPanel", root);
		screen.textStats = Add<TextMesh>("TextStats", statsPanel);
		screen.textStatsCounts = Add<TextMesh>("TextStatsCounts", statsPanel);
		screen.textCharacterName = Add<TextMesh>("TextCharacterName", statsPanel);
		screen.statsImage = Add<MeshRenderer>("StatsImage", statsPanel);
		// Each image gets its own material so the texture set on it can be read back.
		screen.statsImage.material = new Material();
		screen.statsTransparentImage = Add<MeshRenderer>("StatsTransparentImage", statsPanel);
		screen.statsTransparentImage.material = new Material();
		screen.forceDisconnectButton = Add<Button>("ForceDisconnectButton", root);
		screen.friendsHighScores = Add<FriendsHighscores>("FriendsHighscores", root);
		// The friends' scores are written to this TextMesh on the same object.
		screen.friendsHighScores.gameObject.AddComponent<TextMesh>();
		screen.ouyaSymbolRestartU = Child("OuyaSymbolRestartU", root).gameObject;
		screen.samsungControllerHelp = Child("SamsungControllerHelp", root).gameObject;
		// The grandparent of textTapToStart is PromptBackground, so the whole prompt is hidden
		// with it.
		foreach(Component part in new Component[]{ screen.textTapToStart.transform.parent.parent, statsPanel, screen.textTip, screen.forceDisconnectButton, screen.ouyaSymbolRestartU.transform, screen.samsungControllerHelp.transform }){
			part.gameObject.SetActive(false);
		}
		return screen;
	}

	/// <summary>
	/// Inactive at (0, 0, 5) with a unit BoxCollider: activating it places it.
	/// </summary>
	public static GamePlayButton BuildGamePlayButton(string name){
		GameObject button = new GameObject(name);
		// OnEnable, which reads the saved position, runs on each activation, not when the object
		// is built.
		button.SetActive(false);
		// Kept when no position is saved under the button's name.
		button.transform.position = new Vector3(0, 0, 5);
		button.AddComponent<BoxCollider>();
		return button.AddComponent<GamePlayButton>();
	}

	/// <summary>
	/// Inactive, its controls made under the template at (i, -i, 0), each with a BoxCollider.
	/// </summary>
	public static MainGUILayout BuildGUILayout(GameObject template){
		GameObject layoutObject = new GameObject("MainGUILayout");
		// Inactive so the caller can adjust the controls before the layout records them on
		// activation.
		layoutObject.SetActive(false);
		MainGUILayout layout = layoutObject.AddComponent<MainGUILayout>();
		layout.tempGUIParent = template;
		Transform[] controls = new Transform[8];
		for(int i = 0; i < controls.Length; i++){
			// These are children of the template, so they go when the layout destroys it.
			controls[i] = Add<BoxCollider>("Control" + i, template.transform).transform;
			controls[i].localPosition = new Vector3(i, -i, 0);
		}
		// Order matters: control i sits at (i, -i, 0), and the tests expect those values per
		// field.
		layout.arrowLeft = controls[0];
		layout.arrowRight = controls[1];
		layout.topLeftUI = controls[2];
		layout.attackButton = controls[3];
		layout.jumpButton = controls[4];
		layout.perkButton = controls[5];
		layout.pauseButton = controls[6];
		layout.rageMeter = controls[7];
		return layout;
	}

	static void Main(){
		Camera camera = BuildCamera();
		// Made first and active, so it is GamePlayController.Handler when the screen starts the
		// level.
		GamePlayController controller = Add<GamePlayController>("GamePlayController", null);

		Console.WriteLine("-- Loading screen");
		LoadingScreen screen = BuildLoadingScreen();
		screen.Show();
		Console.WriteLine("shown: loading text visible " + screen.textLoading.transform.parent.gameObject.activeSelf + ", prompt visible " + screen.textTapToStart.gameObject.activeSelf);
		screen.ShowTip("Jump on a monster to stun it.");
		Console.WriteLine("tip: " + screen.textTip.text);
		screen.ShowMonsterStats(MonsterType.Giant, 12, 3, 1);
		Console.WriteLine("monster: " + screen.textCharacterName.text + ", picture " + screen.statsTransparentImage.material.mainTexture.name);
		Console.WriteLine("stats beside friends' scores: " + screen.textStats.text.Replace("\n", "|") + " / " + screen.textStatsCounts.text.Replace("\n", "|"));
		// False waits for a tap instead of starting at once.
		screen.LevelWasLoaded(false);
		Console.WriteLine("prompt: " + screen.textTapToStart.text);
		// A tap starts the level only after LevelWasLoaded.
		screen.gameObject.SendMessage("OnMouseUpAsButton");
		Console.WriteLine("after the tap: level started " + controller.levelStarted + ", screen destroyed " + !screen + ", cursor shown " + Screen.showCursor);

		Console.WriteLine("-- Gameplay button");
		// The keys are the button's name plus _X and _Y, set before activation so OnEnable finds
		// them.
		PlayerPrefs.SetFloat("Jump_X", 0.9f);
		PlayerPrefs.SetFloat("Jump_Y", 0.1f);
		GamePlayButton button = BuildGamePlayButton("Jump");
		button.onButtonPressedBegin += delegate { Console.WriteLine("  event: pressed begin"); };
		button.onButtonPressed += delegate { Console.WriteLine("  event: pressed"); };
		button.onFinishedPressingButton += delegate { Console.WriteLine("  event: finished pressing"); };
		button.gameObject.SetActive(true);
		Console.WriteLine("placed at " + button.transform.position + " from the saved viewport (0.9, 0.1)");
		Vector3 screenPoint = camera.WorldToScreenPoint(button.transform.position);
		foreach(TouchPhase phase in new[]{ TouchPhase.Began, TouchPhase.Moved, TouchPhase.Ended }){
			Console.WriteLine("touch " + phase + " at screen point " + screenPoint);
			Input.touches = new[]{ new Touch{ position = new Vector2(screenPoint.x, screenPoint.y), phase = phase } };
			Engine.Frame(0.02f);
		}
		// Cleared so the ended touch is not read again while the axis drives the button.
		Input.touches = new Touch[0];
		foreach(bool held in new[]{ true, true, false }){
			Console.WriteLine("axis Jump " + (held ? "held" : "released"));
			Input.SetButton("Jump", held);
			Engine.Frame(0.02f);
		}

		Console.WriteLine("-- GUI layout");
		GameObject template = new GameObject("TempGUI");
		MainGUILayout layout = BuildGUILayout(template);
		((BoxCollider)layout.jumpButton.collider).size = new Vector3(2, 3, 1);
		layout.gameObject.SetActive(true);
		Console.WriteLine("arrow right at " + layout.ArrowRightLocalPosition + ", jump collider size " + layout.JumpButtonColliderSize + ", template gone " + !template);

		Console.WriteLine("-- Game button");
		GameObject play = new GameObject("PlayButton");
		play.AddComponent<UIButton>().defaultColor = new Color(1, 1, 1);
		GameButton gameButton = play.AddComponent<GameButton>();
		gameButton.OnButtonClick += sender => Console.WriteLine("  event: " + sender.name + " clicked");
		play.SendMessage("OnClick");
		gameButton.SetColor(new Color(1, 0, 0));
		// Three 0.05 s frames reach 0.15 s, short of the 0.2 s at which the tests find the tween
		// done, so in-between colours print.
		for(int frame = 1; frame <= 3; frame++){
			Engine.Frame(0.05f);
			Console.WriteLine("colour after " + frame * 0.05f + " s: " + play.GetComponent<TweenColor>().value);
		}
	}
}
