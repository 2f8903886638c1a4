/*
 * Captures the default layout of the in-game controls from a temporary GUI hierarchy and keeps it
 * in plain fields. For the arrows and the attack, jump, perk and pause buttons it stores local
 * position, local scale and BoxCollider center and size. It also stores the rage meter's position
 * and scale and the top-left UI's scale. Once the values are captured, tempGUIParent is destroyed.
 * Every getter runs the capture first if it has not run yet, so reads that come before Awake still
 * return captured values.
 */
using UnityEngine;

public class MainGUILayout : MonoBehaviour {

	/// <summary>
	/// Destroyed right after the values below are read, so the captured fields outlive these
	/// objects.
	/// </summary>
	public GameObject tempGUIParent;
	public Transform arrowLeft;
	public Transform arrowRight;
	public Transform topLeftUI;
	public Transform attackButton;
	public Transform jumpButton;
	public Transform perkButton;
	public Transform pauseButton;
	public Transform rageMeter;

	/// <summary>
	/// Vector3 is a struct, so each field holds its own copy and keeps the layout after the
	/// template objects are gone.
	/// </summary>
	protected Vector3 arrowLeftLocalPosition;
	protected Vector3 arrowLeftLocalScale;
	protected Vector3 arrowLeftColliderCenter;
	protected Vector3 arrowLeftColliderSize;
	/// <summary>
	/// A read that comes before this object's Awake, for example from another component's Awake,
	/// triggers the capture here.
	/// </summary>
	public Vector3 ArrowLeftLocalPosition {
		get { if(!initialized) InitializeGUITransforms();
			return arrowLeftLocalPosition; }
	}
	public Vector3 ArrowLeftLocalScale {
		get { if(!initialized) InitializeGUITransforms();
			return arrowLeftLocalScale; }
	}
	public Vector3 ArrowLeftColliderCenter {
		get { if(!initialized) InitializeGUITransforms();
			return arrowLeftColliderCenter; }
	}
	public Vector3 ArrowLeftColliderSize {
		get { if(!initialized) InitializeGUITransforms();
			return arrowLeftColliderSize; }
	}

	protected Vector3 arrowRightLocalPosition;
	protected Vector3 arrowRightLocalScale;
	protected Vector3 arrowRightColliderCenter;
	protected Vector3 arrowRightColliderSize;
	public Vector3 ArrowRightLocalPosition {
		get { if(!initialized) InitializeGUITransforms();
			return arrowRightLocalPosition; }
	}
	public Vector3 ArrowRightLocalScale {
		get { if(!initialized) InitializeGUITransforms();
			return arrowRightLocalScale; }
	}
	public Vector3 ArrowRightColliderCenter {
		get { if(!initialized) InitializeGUITransforms();
			return arrowRightColliderCenter; }
	}
	public Vector3 ArrowRightColliderSize {
		get { if(!initialized) InitializeGUITransforms();
			return arrowRightColliderSize; }
	}

	/// <summary>
	/// Only scale is kept for topLeftUI. It is read in InitializeGUITransforms, so calling
	/// SetPropertyValues alone does not update it.
	/// </summary>
	protected Vector3 topLeftUILocalScale;
	public Vector3 TopLeftUILocalScale {
		get { if(!initialized) InitializeGUITransforms();
			return topLeftUILocalScale; }
	}

	protected Vector3 attackButtonLocalPosition;
	protected Vector3 attackButtonLocalScale;
	protected Vector3 attackButtonColliderCenter;
	protected Vector3 attackButtonColliderSize;
	public Vector3 AttackButtonLocalPosition {
		get { if(!initialized) InitializeGUITransforms();
			return attackButtonLocalPosition; }
	}
	public Vector3 AttackButtonLocalScale {
		get { if(!initialized) InitializeGUITransforms();
			return attackButtonLocalScale; }
	}
	public Vector3 AttackButtonColliderCenter {
		get { if(!initialized) InitializeGUITransforms();
			return attackButtonColliderCenter; }
	}
	public Vector3 AttackButtonColliderSize {
		get { if(!initialized) InitializeGUITransforms();
			return attackButtonColliderSize; }
	}

	protected Vector3 jumpButtonLocalPosition;
	protected Vector3 jumpButtonLocalScale;
	protected Vector3 jumpButtonColliderCenter;
	protected Vector3 jumpButtonColliderSize;
	public Vector3 JumpButtonLocalPosition {
		get { if(!initialized) InitializeGUITransforms();
			return jumpButtonLocalPosition; }
	}
	public Vector3 JumpButtonLocalScale {
		get { if(!initialized) InitializeGUITransforms();
			return jumpButtonLocalScale; }
	}
	public Vector3 JumpButtonColliderCenter {
		get { if(!initialized) InitializeGUITransforms();
			return jumpButtonColliderCenter; }
	}
	public Vector3 JumpButtonColliderSize {
		get { if(!initialized) InitializeGUITransforms();
			return jumpButtonColliderSize; }
	}

	protected Vector3 perkButtonLocalPosition;
	protected Vector3 perkButtonLocalScale;
	protected Vector3 perkButtonColliderCenter;
	protected Vector3 perkButtonColliderSize;
	public Vector3 PerkButtonLocalPosition {
		get { if(!initialized) InitializeGUITransforms();
			return perkButtonLocalPosition; }
	}
	public Vector3 PerkButtonLocalScale {
		get { if(!initialized) InitializeGUITransforms();
			return perkButtonLocalScale; }
	}
	public Vector3 PerkButtonColliderCenter {
		get { if(!initialized) InitializeGUITransforms();
			return perkButtonColliderCenter; }
	}
	public Vector3 PerkButtonColliderSize {
		get { if(!initialized) InitializeGUITransforms();
			return perkButtonColliderSize; }
	}

	protected Vector3 pauseButtonLocalPosition;
	protected Vector3 pauseButtonLocalScale;
	protected Vector3 pauseButtonColliderCenter;
	protected Vector3 pauseButtonColliderSize;
	public Vector3 PauseButtonLocalPosition {
		get { if(!initialized) InitializeGUITransforms();
			return pauseButtonLocalPosition; }
	}
	public Vector3 PauseButtonLocalScale {
		get { if(!initialized) InitializeGUITransforms();
			return pauseButtonLocalScale; }
	}
	public Vector3 PauseButtonColliderCenter {
		get { if(!initialized) InitializeGUITransforms();
			return pauseButtonColliderCenter; }
	}
	public Vector3 PauseButtonColliderSize {
		get { if(!initialized) InitializeGUITransforms();
			return pauseButtonColliderSize; }
	}

	/// <summary>
	/// The rage meter has no collider, so only position and scale are kept.
	/// </summary>
	protected Vector3 rageMeterLocalPosition;
	protected Vector3 rageMeterLocalScale;
	public Vector3 RageMeterLocalPosition {
		get { if(!initialized) InitializeGUITransforms();
			return rageMeterLocalPosition; }
	}
	public Vector3 RageMeterLocalScale {
		get { if(!initialized) InitializeGUITransforms();
			return rageMeterLocalScale; }
	}

	/// <summary>
	/// Set to true even when the capture was skipped; getters then do not retry and return
	/// Vector3.zero.
	/// </summary>
	protected bool initialized = false;

	protected virtual void Awake(){
		if(!initialized)
			InitializeGUITransforms();
	}
	
	/// <summary>
	/// A destroyed or unassigned tempGUIParent tests false, and the method then logs an error
	/// instead of reading. Unity's Destroy takes effect at the end of the frame.
	/// </summary>
	protected virtual void InitializeGUITransforms(){
		if(tempGUIParent){
			
			SetPropertyValues();
			topLeftUILocalScale = topLeftUI.localScale;
			
			Destroy(tempGUIParent);
		}else{
			Debug.LogError("trying to set up the UI but it's been destroyed");
		}
		initialized = true;
	}
	
	/// <summary>
	/// Reads the transforms afresh on each call. The casts need a BoxCollider on each button and
	/// throw InvalidCastException for any other collider type.
	/// </summary>
	public void SetPropertyValues(){
		
		arrowLeftLocalPosition 	= arrowLeft.localPosition;
		arrowLeftLocalScale 	= arrowLeft.localScale;
		arrowLeftColliderCenter = ((BoxCollider)arrowLeft.collider).center;
		arrowLeftColliderSize 	= ((BoxCollider)arrowLeft.collider).size;
		
		arrowRightLocalPosition = arrowRight.localPosition;
		arrowRightLocalScale	= arrowRight.localScale;
		arrowRightColliderCenter= ((BoxCollider)arrowRight.collider).center;
		arrowRightColliderSize	= ((BoxCollider)arrowRight.collider).size;
		
		attackButtonLocalPosition 	= attackButton.localPosition;
		attackButtonLocalScale 		= attackButton.localScale;
		attackButtonColliderCenter 	= ((BoxCollider)attackButton.collider).center;
		attackButtonColliderSize 	= ((BoxCollider)attackButton.collider).size;
		
		jumpButtonLocalPosition 	= jumpButton.localPosition;
		jumpButtonLocalScale 		= jumpButton.localScale;
		jumpButtonColliderCenter 	= ((BoxCollider)jumpButton.collider).center;
		jumpButtonColliderSize 		= ((BoxCollider)jumpButton.collider).size;
		
		perkButtonLocalPosition 	= perkButton.localPosition;
		perkButtonLocalScale 		= perkButton.localScale;
		perkButtonColliderCenter 	= ((BoxCollider)perkButton.collider).center;
		perkButtonColliderSize 		= ((BoxCollider)perkButton.collider).size;
		
		pauseButtonLocalPosition 	= pauseButton.localPosition;
		pauseButtonLocalScale 		= pauseButton.localScale;
		pauseButtonColliderCenter 	= ((BoxCollider)pauseButton.collider).center;
		pauseButtonColliderSize 	= ((BoxCollider)pauseButton.collider).size;

		rageMeterLocalPosition 		= rageMeter.localPosition;
		rageMeterLocalScale 		= rageMeter.localScale;
	}
}
