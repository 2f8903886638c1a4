/*
 * Scroll list entry that hides every star mesh object when it wakes.
 */
using UnityEngine;

public class LevelScrollListitem : ScrollListItem {

	public MeshRenderer[] starMeshes;

	void Awake(){

		foreach (MeshRenderer starMesh in starMeshes) {
			starMesh.gameObject.SetActive(false);
		}

	}
}
