using System;
using UnityEngine;

public class GamePlayController : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so the most recently woken controller, subclasses included, holds it.
	/// </summary>
	public static GamePlayController Handler;

	public bool levelStarted;

	void Awake(){
		Handler = this;
	}

	public void ReadyToStartLevel(){
		levelStarted = true;
	}

	public void OnButtonForceDisconnectInLoadingScreedPressed(object sender, EventArgs args){
		Application.LoadLevel("MainMenu");
	}
}
