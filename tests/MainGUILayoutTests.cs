/*
 * Checks that a MainGUILayout copies positions, scales and collider shapes from its TempGUI
 * template when activated, then destroys the template and the arrowLeft object, and that without a
 * template it logs an error and keeps default values.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MainGUILayoutTests : EngineTest {

	[Fact]
	public void RecordsTheTemplatesValuesThenDestroysIt_WithoutOneLogsAndKeepsDefaults(){
		GameObject template = new GameObject("TempGUI");
		MainGUILayout layout = Program.BuildGUILayout(template);
		// Changes made after building but before activation show up in the recorded values, so the
		// layout reads the template when its object becomes active.
		layout.topLeftUI.localScale = new Vector3(2, 2, 1);
		((BoxCollider)layout.pauseButton.collider).center = new Vector3(0, 1, 0);
		((BoxCollider)layout.attackButton.collider).size = new Vector3(3, 2, 1);
		layout.gameObject.SetActive(true);

		Assert.False(template);
		Assert.False(layout.arrowLeft.gameObject);
		Assert.Equal(new Vector3(1, -1, 0), layout.ArrowRightLocalPosition);
		Assert.Equal(new Vector3(2, 2, 1), layout.TopLeftUILocalScale);
		Assert.Equal(new Vector3(0, 1, 0), layout.PauseButtonColliderCenter);
		Assert.Equal(new Vector3(3, 2, 1), layout.AttackButtonColliderSize);
		Assert.Equal(new Vector3(7, -7, 0), layout.RageMeterLocalPosition);

		// Console.Error is swapped for a StringWriter to capture the message logged when no
		// template exists.
		TextWriter console = Console.Error;
		StringWriter log = new StringWriter();
		Console.SetError(log);
		MainGUILayout empty = new GameObject("MainGUILayout").AddComponent<MainGUILayout>();
		Console.SetError(console);
		Assert.Contains("destroyed", log.ToString());
		Assert.Equal(default(Vector3), empty.JumpButtonLocalPosition);
	}
}
