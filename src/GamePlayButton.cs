/*
 * On-screen gameplay button that reports press start, hold and release through three events,
 * always passing null sender and args. On enable it moves itself to a viewport position saved
 * under its object name, then recomputes the pixel rectangle used for touch hits. Each frame
 * Update hands the object to ConditionalCompile. UpdatePC reads the input button named after the
 * object, and UpdateTouch reads touches inside the rectangle. pressingButton is shared between the
 * two so that a release can be reported once.
 */
using System;
using UnityEngine;

public class GamePlayButton : MonoBehaviour {

	public event EventHandler onButtonPressed;
	public event EventHandler onButtonPressedBegin;
	public event EventHandler onFinishedPressingButton;

	bool pressingButton = false;
	string inputName;
	Rect buttonPixelBoundaries;
	Transform xForm;
	

	void Awake(){
		xForm = transform;
	}

	/// <summary>
	/// The current viewport position is the default for the saved keys, so with nothing stored the
	/// button stays put. The depth passed back keeps the button's z distance from the camera: a
	/// camera at z -10 and a button at z 0 give 10.
	/// </summary>
	public void SetPosition() {

		Vector3 pos = Camera.main.WorldToViewportPoint(xForm.position);
		Vector2 xy;
		xy.x = PrefsWriter.GetValue<float>(name + "_X", pos.x);
		xy.y = PrefsWriter.GetValue<float>(name + "_Y", pos.y);
		transform.position = Camera.main.ViewportToWorldPoint(new Vector3(xy.x, xy.y, -Camera.main.transform.position.z + xForm.position.z));
		buttonPixelBoundaries = PelreRio.InputManager.TranslateButtonPoz(collider, Camera.main);
	}

	void Start(){
		// inputName is set only here, so UpdatePC depends on Start having run.
		inputName = name;
		
	}

	void OnEnable(){
		SetPosition();
	}

	void Update(){
		ConditionalCompile.UpdateGamePlayButton(this);
	}

    /// <summary>
    /// Hold and release are reported only when both onButtonPressed and onFinishedPressingButton
    /// have subscribers. Release fires once, on the first frame the button is up after being held.
    /// Returns true when the button is held or went down this frame.
    /// </summary>
    public bool UpdatePC() 
    {
        bool handledTouch = false;

        if (onButtonPressed != null && onFinishedPressingButton != null)
        {
            if (Input.GetButton(inputName))
            {
                onButtonPressed(null, null);
                pressingButton = true;
                handledTouch = true;
            }
            else if (pressingButton)
            {
                pressingButton = false;
                onFinishedPressingButton(null, null);
            }
        }

        if (onButtonPressedBegin != null && Input.GetButtonDown(inputName))
        {
            if (onButtonPressedBegin != null)
            {
                onButtonPressedBegin(null, null);
            }
            handledTouch = true;
        }

        return handledTouch;
    }

	/// <summary>
	/// Each touch inside the rectangle dispatches by its phase, so two touches can fire twice in
	/// one frame. Touches outside the rectangle never end a press. A release is forced only when no
	/// touches remain at all.
	/// </summary>
	public void UpdateTouch(){			
		if(InputGUI.touches.Count > 0){				
			foreach (TouchGUI touch in InputGUI.touches) {				
				if (buttonPixelBoundaries.Contains(touch.position)){					
					switch (touch.phase) {						
					case TouchPhase.Began:							
						if (onButtonPressedBegin != null) {
							onButtonPressedBegin(null, null);							
						}
						break;						
					case TouchPhase.Canceled:
					case TouchPhase.Ended:							
						if (onFinishedPressingButton != null) {
							onFinishedPressingButton(null, null);
						}
						pressingButton = false;						
						break;						
					case TouchPhase.Moved:
					case TouchPhase.Stationary:
						if (onButtonPressed != null) {
							onButtonPressed(null, null);
						}
						pressingButton = true;
						break;
					}						
				}
			}			
		}
		else if(pressingButton){
			if (onFinishedPressingButton != null) {
				onFinishedPressingButton(null, null);
			}
			pressingButton = false;
		}
		
	}
}
