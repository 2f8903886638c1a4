using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GameButtonTests : EngineTest {

	[Fact]
	public void EachNguiMessageRaisesItsEventWithTheSender_NoneWhenDisabled(){
		GameButton button = new GameObject("Button").AddComponent<GameButton>();
		GameObject target = new GameObject("Target");
		List<string> raised = new List<string>();
		// Every event must pass the button itself as sender.
		void Raise(GameButton sender, string what){
			Assert.Same(button, sender);
			raised.Add(what);
		}
		button.OnButtonClick += sender => Raise(sender, "click");
		button.OnButtonSelect += (sender, value) => Raise(sender, "select " + value);
		button.OnButtonPress += (sender, value) => Raise(sender, "press " + value);
		button.OnButtonHover += (sender, value) => Raise(sender, "hover " + value);
		button.OnButtonDrag += (sender, delta) => Raise(sender, "drag " + delta.x);
		button.OnButtonDrop += (sender, dropped) => Raise(sender, "drop " + dropped.name);
		button.OnButtonTooltip += (sender, value) => Raise(sender, "tooltip " + value);
		button.OnTriggerEnterEvent += (sender, collider) => Raise(sender, "trigger " + collider.name);
		// Message names alternate with their arguments, hence the stride of two; OnClick takes
		// none.
		object[] messages = { "OnClick", null, "OnSelect", true, "OnPress", false, "OnHover", true, "OnDrag", new Vector2(3, 0), "OnDrop", target, "OnTooltip", true };
		for(int i = 0; i < messages.Length; i += 2){
			button.gameObject.SendMessage((string)messages[i], messages[i + 1]);
		}
		// Sent apart from the array, so the disabled round below does not repeat it.
		button.gameObject.SendMessage("OnTriggerEnter", target.AddComponent<BoxCollider>());
		Assert.Equal(new[]{ "click", "select True", "press False", "hover True", "drag 3", "drop Target", "tooltip True", "trigger Target" }, raised);

		button.enabled = false;
		for(int i = 0; i < messages.Length; i += 2){
			button.gameObject.SendMessage((string)messages[i], messages[i + 1]);
		}
		// Still the eight from the first round, so a disabled button raised nothing.
		Assert.Equal(8, raised.Count);
	}

	[Fact]
	public void AccessorsBeforeAwakeFindTheNguiComponentsAndStartingColour(){
		GameObject go = new GameObject("Button");
		// Inactive so Awake has not run and the accessors must initialize on first use.
		go.SetActive(false);
		go.AddComponent<UIButton>().defaultColor = new Color(0, 1, 0);
		UIButtonScale scale = go.AddComponent<UIButtonScale>();
		UIButtonOffset offset = go.AddComponent<UIButtonOffset>();
		UIDragScrollView drag = go.AddComponent<UIDragScrollView>();
		GameButton button = go.AddComponent<GameButton>();

		// Reading initialColor is what flips Initialized, and it copies UIButton.defaultColor.
		Assert.False(button.Initialized);
		Assert.Equal(new Color(0, 1, 0), button.initialColor);
		Assert.True(button.Initialized);
		Assert.Same(go.GetComponent<UIButton>(), button.UIButton);
		Assert.Same(scale, button.UIButtonScale);
		Assert.Same(offset, button.UIButtonOffset);
		Assert.Same(drag, button.UIDragScrollView);
	}

	[Fact]
	public void SetColorTweensOverFrames_ImmediateHoldsAtOnce(){
		GameObject go = new GameObject("Button");
		go.AddComponent<UIButton>();
		GameButton button = go.AddComponent<GameButton>();
		Color red = new Color(1, 0, 0);

		button.SetColor(red);
		TweenColor tween = go.GetComponent<TweenColor>();
		Assert.Equal(red, button.UIButton.defaultColor);
		// After 0.1 s the tween is still running, and after 0.2 s it holds red and has disabled
		// itself.
		Engine.Frame(0.1f);
		Assert.NotEqual(red, tween.value);
		Assert.True(tween.enabled);
		Engine.Frame(0.1f);
		Assert.Equal(red, tween.value);
		Assert.False(tween.enabled);

		Color blue = new Color(0, 0, 1);
		// Immediate sets the value at once without re-enabling the tween.
		button.SetColor(blue, true);
		Assert.Equal(blue, tween.value);
		Assert.False(tween.enabled);
	}

	[Fact]
	public void SelectedShowsAndHidesTheSelectionObject(){
		GameButton button = new GameObject("Button").AddComponent<GameButton>();
		// Selected is false before any selection object is assigned.
		Assert.False(button.Selected);
		button.selectionObject = new GameObject("Selection");
		button.Selected = false;
		Assert.False(button.selectionObject.activeSelf);
		button.Selected = true;
		Assert.True(button.selectionObject.activeSelf);
		Assert.True(button.Selected);
	}
}
