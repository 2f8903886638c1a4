/*
 * Covers small menu pieces. HostButton and LanguageButton raise clicked with themselves as sender
 * on OnMouseUpAsButton, exposing the host details or language. A LevelScrollListitem hides its
 * star meshes when it wakes, and LevelStars swaps full and empty materials to show a star count.
 */
using System.Linq;
using Common;
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest {

	[Fact]
	public void AClickHandsTheHandlerTheButtonWithItsHostOrLanguage(){
		HostButton host = new GameObject("Host").AddComponent<HostButton>();
		host.HostInfoProperty = new HostInfo{ serverIP = "127.0.0.1", serverName = "Den", multiplayerVersionNumber = 7 };
		LanguageButton language = new GameObject("Language").AddComponent<LanguageButton>();
		language.language = SystemLanguage.French;
		// Both handlers write their sender here, so each assert sees the button clicked last.
		object clicked = null;
		host.clicked += (sender, args) => clicked = sender;
		language.clicked += (sender, args) => clicked = sender;

		host.gameObject.SendMessage("OnMouseUpAsButton");
		HostButton hostClicked = Assert.IsType<HostButton>(clicked);
		Assert.Equal("127.0.0.1", hostClicked.ServerIP);
		Assert.Equal("Den", hostClicked.HostName);
		Assert.Equal(7, hostClicked.MultiplayerVersionNumber);

		language.gameObject.SendMessage("OnMouseUpAsButton");
		Assert.Equal(SystemLanguage.French, Assert.IsType<LanguageButton>(clicked).language);
	}

	[Fact]
	public void LevelScrollListitemHidesItsStarsOnWake(){
		GameObject go = new GameObject("Item");
		// The object starts inactive so the star array can be set before the item's wake-up runs
		// at SetActive(true).
		go.SetActive(false);
		LevelScrollListitem item = go.AddComponent<LevelScrollListitem>();
		item.starMeshes = new[]{ new GameObject("Star1").AddComponent<MeshRenderer>(), new GameObject("Star2").AddComponent<MeshRenderer>() };
		go.SetActive(true);
		Assert.All(item.starMeshes, star => Assert.False(star.gameObject.activeSelf));
	}

	[Fact]
	public void LevelStarsShowsThatManyFullStars_ACountOutsideLeavesThem(){
		LevelStars stars = new GameObject("Stars").AddComponent<LevelStars>();
		stars.starFullMaterial = new Material();
		stars.starEmptyMaterial = new Material();
		stars.stars = Enumerable.Range(0, 5).Select(i => (Renderer)new GameObject("Star" + i).AddComponent<MeshRenderer>()).ToArray();
		// Reads the five renderers as F for the full material, E for empty and ? for anything
		// else.
		string Shown(){
			return string.Concat(stars.stars.Select(star => star.material == stars.starFullMaterial ? "F" : star.material == stars.starEmptyMaterial ? "E" : "?"));
		}
		for(int count = 0; count <= 5; count++){
			stars.SetStarsCount(count);
			Assert.Equal(new string('F', count) + new string('E', 5 - count), Shown());
		}
		// After a count of 3, counts of 6 and -1 are ignored, so FFFEE remains.
		stars.SetStarsCount(3);
		stars.SetStarsCount(6);
		stars.SetStarsCount(-1);
		Assert.Equal("FFFEE", Shown());
	}
}
