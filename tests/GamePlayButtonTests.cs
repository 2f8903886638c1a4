/*
 * Checks how a GamePlayButton reports presses through its three events: where it places itself
 * from saved viewport coordinates when enabled, and how axis input and touches produce begin, held
 * and release. Each test builds a fresh camera and button with ActiveButton and feeds input
 * through Input.touches or Input.SetButton. It then steps with Engine.Frame or UpdateTouch and
 * compares the shared events list, where every handler appends one word.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GamePlayButtonTests : EngineTest {

	/// <summary>
	/// Filled in call order by the handlers Subscribe attaches, so each test asserts the exact
	/// sequence of events.
	/// </summary>
	readonly List<string> events = new List<string>();

	/// <summary>
	/// A square 600-pixel screen, 10 world units wide: the button at (0, 0) covers pixels 270 to 330.
	/// </summary>
	GamePlayButton ActiveButton(string name){
		Camera camera = Program.BuildCamera();
		camera.pixelWidth = camera.pixelHeight = 600;
		GamePlayButton button = Program.BuildGamePlayButton(name);
		button.gameObject.SetActive(true);
		return button;
	}

	static void Touch(TouchPhase phase, float x, float y){
		// Replaces every touch with this single one, so a call also ends any touch set earlier.
		Input.touches = new[]{ new Touch{ position = new Vector2(x, y), phase = phase } };
	}

	void Subscribe(GamePlayButton button, bool held, bool finished){
		// The begin handler is always attached; held and release only on request, which lets a
		// test show what fires while a handler is missing.
		button.onButtonPressedBegin += (sender, args) => events.Add("begin");
		if(held) button.onButtonPressed += (sender, args) => events.Add("held");
		if(finished) button.onFinishedPressingButton += (sender, args) => events.Add("release");
	}

	[Fact]
	public void OnEnableASavedViewportPositionPlacesItAndItsTouchRectangle(){
		GamePlayButton unsaved = ActiveButton("Unsaved");
		Assert.Equal(new Vector3(0, 0, 5), unsaved.transform.position);

		// Viewport 0.75, 0.25 on a 10-unit screen centred at 0 gives x = (0.75 - 0.5) * 10 = 2.5
		// and y = (0.25 - 0.5) * 10 = -2.5, as the next assert expects.
		PlayerPrefs.SetFloat("Jump_X", 0.75f);
		PlayerPrefs.SetFloat("Jump_Y", 0.25f);
		GamePlayButton button = ActiveButton("Jump");
		Assert.Equal(new Vector3(2.5f, -2.5f, 5), button.transform.position);

		// Disabling and re-enabling makes the button read the saved X again, moving it to x 0.
		button.gameObject.SetActive(false);
		PlayerPrefs.SetFloat("Jump_X", 0.5f);
		button.gameObject.SetActive(true);
		Assert.Equal(new Vector3(0, -2.5f, 5), button.transform.position);

		Subscribe(button, false, false);
		// At 60 pixels per unit, y -2.5 sits at pixel 150, so the moved button spans 120 to 180:
		// 160 hits it, while 300, its old centre, must now miss.
		Touch(TouchPhase.Began, 300, 160);
		Engine.Frame(0.02f);
		Touch(TouchPhase.Began, 300, 300);
		Engine.Frame(0.02f);
		Assert.Equal(new[]{ "begin" }, events);
	}

	[Fact]
	public void AxisBeginsHoldsAndReleases_HeldAndReleaseOnlyWithBothHandlers(){
		GamePlayButton button = ActiveButton("Fire");
		Subscribe(button, true, false);
		// The first frame with the axis down yields only begin; the held handler has not fired
		// yet.
		Input.SetButton("Fire", true);
		Engine.Frame(0.02f);
		Assert.Equal(new[]{ "begin" }, events);

		button.onFinishedPressingButton += (sender, args) => events.Add("release");
		Engine.Frame(0.02f);
		// The two frames after the release give a single release event.
		Input.SetButton("Fire", false);
		Engine.Frame(0.02f);
		Engine.Frame(0.02f);
		Assert.Equal(new[]{ "begin", "held", "release" }, events);
	}

	[Fact]
	public void TouchesOverTheButtonBeginHoldAndEnd_OutsideIgnored_ReleaseWhenTouchesAreGone(){
		GamePlayButton button = ActiveButton("Touch");
		Subscribe(button, true, true);
		foreach(TouchPhase phase in new[]{ TouchPhase.Began, TouchPhase.Moved, TouchPhase.Ended }){
			Touch(phase, 300, 300);
			button.UpdateTouch();
		}
		// Pixel 340 lies past the 330 edge, so this touch adds nothing.
		Touch(TouchPhase.Began, 340, 300);
		button.UpdateTouch();
		Assert.Equal(new[]{ "begin", "held", "release" }, events);

		// A stationary touch over the button reports held without a new begin, and once touches
		// are gone release comes once across two updates.
		Touch(TouchPhase.Stationary, 300, 300);
		button.UpdateTouch();
		Input.touches = new Touch[0];
		button.UpdateTouch();
		button.UpdateTouch();
		Assert.Equal(new[]{ "begin", "held", "release", "held", "release" }, events);
	}
}
