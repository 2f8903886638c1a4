using UnityEngine;

public static class TextMeshExtensions {

	public static void SetText(this TextMesh textMesh, string text, bool localize){
		// When localize is false, the text is shown as given; otherwise it is looked up first.
		textMesh.text = localize ? Language.Instance.GetText(text) : text;
	}
}
