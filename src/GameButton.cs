/*
 * Wraps a UI button object. It re-raises each UI message the object receives (click, select,
 * press, hover, drag, drop, tooltip) and each physics trigger entry as a C# event that carries
 * this button as sender. The sibling button, scale, offset and drag-scroll components are looked
 * up once by Initialize. Every accessor runs Initialize first if it has not run yet, so other
 * objects can read them even before this object's Awake. Message events fire only while the
 * component is enabled and has subscribers.
 */
using UnityEngine;

public class GameButton : MonoBehaviour
{
	public delegate void ClickEventHandler(GameButton sender);
	public event ClickEventHandler OnButtonClick;
	
	public delegate void SelectEventHandler(GameButton sender, bool value);
	public event SelectEventHandler OnButtonSelect;
	public event SelectEventHandler OnButtonPress;
	public event SelectEventHandler OnButtonHover;
	public event SelectEventHandler OnButtonTooltip;
	
	public delegate void DragEventHandler(GameButton sender, Vector2 delta);
	public event DragEventHandler OnButtonDrag;
	
	public delegate void DropEventHandler(GameButton sender, GameObject target);
	public event DropEventHandler OnButtonDrop;

	public delegate void TriggerEnterHandler(GameButton sender, Collider collider);
	public event TriggerEnterHandler OnTriggerEnterEvent;
	
	
	/// <summary>
	/// Set to true only at the end of Initialize; it is the flag every lazy accessor checks.
	/// </summary>
	private bool initialized;
	public bool Initialized{
		get{
			return initialized;
		}
	}
	
	private Transform _transform;
	
	
	private UIButton uiButton;	
	private UIButtonScale uiButtonScale;
	private UIButtonOffset uiButtonOffset;
	private UIDragScrollView uiDragScrollView;
	
	
	public UILabel label;
	public UISprite background;	
	public UITexture texture;	
	public GameObject selectionObject;
	
	
	public UILabel Label{
		get{
			// Same lazy pattern as the other accessors: a read from another object's Awake that
			// runs before this Awake still gets the cached components.
			if(!initialized)Initialize();
			return label;
		}
	}
	public UISprite Background{
		get{
			if(!initialized)Initialize();
			return background;
		}
	}
	public UITexture Texture{
		get{
			if(!initialized)Initialize();
			return texture;
		}
	}
	public UIButton UIButton{
		get{
			if(!initialized)Initialize();
			return uiButton;
		}
	}
	public UIButtonOffset UIButtonOffset{
		get{
			if(!initialized)Initialize();
			return uiButtonOffset;
		}
	}
	public UIButtonScale UIButtonScale{
		get{
			if(!initialized)Initialize();
			return uiButtonScale;
		}
	}
	public UIDragScrollView UIDragScrollView{
		get{
			if(!initialized)Initialize();
			return uiDragScrollView;
		}
	}
	
	/// <summary>
	/// Copied from UIButton.defaultColor when Initialize runs, which is normally before any
	/// SetColor call changes it. It stays Color's default of all zeros when no UIButton is present.
	/// </summary>
	private Color initialDefaultColor;
	public Color initialColor{
		get{
			if(!initialized)Initialize();
			return initialDefaultColor;
		}
	}
	/// <summary>
	/// Selection is the active state of selectionObject; with none assigned it reads false and
	/// setting it does nothing.
	/// </summary>
	public bool Selected{
		get{return selectionObject!=null?selectionObject.activeSelf:false;}
		set{if(selectionObject!=null) selectionObject.SetActive(value);}
	}
	public bool letEventToBeHandledByCity;
	
	private void Awake()
	{
		if(!initialized)
			Initialize();
	}
	private void OnTriggerEnter(Collider col){
		if(OnTriggerEnterEvent != null){
			OnTriggerEnterEvent(this, col);
		}
	}
	
	/// <summary>
	/// Can be called again; it re-reads every component and re-captures initialDefaultColor, which
	/// then picks up any color set by SetColor since the first call.
	/// </summary>
	public virtual void Initialize(){
		
		_transform = transform;
		uiButton = GetComponent<UIButton>();	
		if(uiButton!=null){
			initialDefaultColor = uiButton.defaultColor;
		}
		uiButtonScale = GetComponent<UIButtonScale>();		
		uiButtonOffset = GetComponent<UIButtonOffset>();
		uiDragScrollView = _transform.GetComponent<UIDragScrollView>();
		initialized = true;
	}
	
	
	/// <summary>
	/// Changing defaultColor makes later state changes return to c. The tween then moves
	/// tweenTarget to c over 0.15 s. With immediate, the value jumps to c and the tween is switched
	/// off. A UIButton component is assumed to be present.
	/// </summary>
	public void SetColor(Color c, bool immediate=false){
		if(!initialized)Initialize();
		UIButton.defaultColor = c;
		TweenColor tc = TweenColor.Begin(UIButton.tweenTarget, 0.15f, c);
		if(immediate){
			tc.value = c;
			tc.enabled = false;
		}
	}
		
	
	/// <summary>
	/// Public, so other code can raise a click directly; it is still ignored while the component is
	/// disabled.
	/// </summary>
	public virtual void OnClick(){	
		if(enabled && OnButtonClick!=null)OnButtonClick(this);
	}
	
	protected virtual void OnSelect(bool selected){
		if(enabled && OnButtonSelect != null) OnButtonSelect(this, selected);
	}
	protected virtual void OnPress(bool press){
		if(enabled && OnButtonPress != null) OnButtonPress(this, press);
	}
	protected virtual void OnHover(bool hovered){
		if(enabled && OnButtonHover != null) OnButtonHover(this, hovered);
	}
	protected virtual void OnDrag(Vector2 delta){
		if(enabled && OnButtonDrag != null) OnButtonDrag(this, delta);
	}
	protected virtual void OnDrop(GameObject target){
		if(enabled && OnButtonDrop != null)	OnButtonDrop(this, target);
	}
	protected virtual void OnTooltip(bool val){
		if(enabled && OnButtonTooltip != null) OnButtonTooltip(this, val);
	}
}
