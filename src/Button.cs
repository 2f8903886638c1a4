using System;
using UnityEngine;

/// <summary>
/// Raises clicked when Unity reports a click on this object's collider.
/// </summary>
public class Button : MonoBehaviour {

	public event EventHandler clicked;

	public virtual TextMesh buttonText{
		get{return GetComponent<TextMesh>();}
	}

	void OnMouseUpAsButton(){
		if(clicked != null){
			clicked(this, EventArgs.Empty);
		}
	}
}
