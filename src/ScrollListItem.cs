using UnityEngine;

/// <summary>
/// Has no members of its own.
/// </summary>
public class ScrollListItem : MonoBehaviour {
}
