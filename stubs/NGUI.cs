// Stand-in for the NGUI user-interface library (not served by NuGet): the components that the
// project reads, and a colour tween.
using UnityEngine;

public class UIButton : MonoBehaviour {
	public Color defaultColor;
	GameObject target;

	/// <summary>
	/// The button's own object unless set.
	/// </summary>
	public GameObject tweenTarget {
		get { return target ? target : gameObject; }
		set { target = value; }
	}
}

public class UIButtonScale : MonoBehaviour {
}

public class UIButtonOffset : MonoBehaviour {
}

public class UIDragScrollView : MonoBehaviour {
}

public class UILabel : MonoBehaviour {
}

public class UISprite : MonoBehaviour {
}

public class UITexture : MonoBehaviour {
}

/// <summary>
/// Moves value from where it is toward the target colour over the duration, then disables itself.
/// </summary>
public class TweenColor : MonoBehaviour {
	public Color value;
	Color from, to;
	float duration, elapsed;

	public static TweenColor Begin(GameObject go, float duration, Color color){
		TweenColor tween = go.GetComponent<TweenColor>() ?? go.AddComponent<TweenColor>();
		tween.from = tween.value;
		tween.to = color;
		tween.duration = duration;
		tween.elapsed = 0;
		tween.enabled = true;
		return tween;
	}

	void Update(){
		elapsed += Time.deltaTime;
		value = elapsed >= duration ? to : Color.Lerp(from, to, elapsed / duration);
		if(elapsed >= duration) enabled = false;
	}
}
