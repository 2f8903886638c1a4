/*
 * Button for one listed host, exposing that host's IP, name and multiplayer version. The HostInfo
 * must be set through the write-only HostInfoProperty before any getter is read. It supplies its
 * own TextMesh as buttonText.
 */
using UnityEngine;
using Common;
using Ouya.Console.Api;
using PelreRio;

public class HostButton : Button {
	
	private HostInfo hostInfo;

	public HostInfo HostInfoProperty{
		set {hostInfo = value;}
	}
	
	public string ServerIP{
		get {return hostInfo.serverIP;}
	}
	
	public string HostName{
		get {return hostInfo.serverName;}
	}
	
	public int MultiplayerVersionNumber{
		get {return hostInfo.multiplayerVersionNumber;}
	}
	
	public TextMesh buttonTextMesh;
	
	public override TextMesh buttonText{
		get{return buttonTextMesh;}
	}
}
