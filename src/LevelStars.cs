/*
 * Shows a rating as five star renderers by swapping each one between the full and the empty
 * material.
 */
using UnityEngine;

public class LevelStars : MonoBehaviour {

	public Renderer[] stars;
	public Material starFullMaterial;
	public Material starEmptyMaterial;
	
	/// <summary>
	/// A count n gives the first n stars the full material and the rest the empty one; for example,
	/// 3 fills stars 0 to 2 and empties stars 3 and 4. Counts outside 0 to 5 match no case and
	/// leave the materials unchanged. The stars array needs at least five entries.
	/// </summary>
	public void SetStarsCount(int count){
		switch (count){
		case 0:
			stars[0].material = starEmptyMaterial;
			stars[1].material = starEmptyMaterial;
			stars[2].material = starEmptyMaterial;
			stars[3].material = starEmptyMaterial;
			stars[4].material = starEmptyMaterial;
			break;
		case 1:
			stars[0].material = starFullMaterial;
			stars[1].material = starEmptyMaterial;
			stars[2].material = starEmptyMaterial;
			stars[3].material = starEmptyMaterial;
			stars[4].material = starEmptyMaterial;
			break;
		case 2:
			stars[0].material = starFullMaterial;
			stars[1].material = starFullMaterial;
			stars[2].material = starEmptyMaterial;
			stars[3].material = starEmptyMaterial;
			stars[4].material = starEmptyMaterial;
			break;
		case 3:
			stars[0].material = starFullMaterial;
			stars[1].material = starFullMaterial;
			stars[2].material = starFullMaterial;
			stars[3].material = starEmptyMaterial;
			stars[4].material = starEmptyMaterial;
			break;
		case 4:
			stars[0].material = starFullMaterial;
			stars[1].material = starFullMaterial;
			stars[2].material = starFullMaterial;
			stars[3].material = starFullMaterial;
			stars[4].material = starEmptyMaterial;
			break;
		case 5:
			stars[0].material = starFullMaterial;
			stars[1].material = starFullMaterial;
			stars[2].material = starFullMaterial;
			stars[3].material = starFullMaterial;
			stars[4].material = starFullMaterial;
			break;
		}
	}

}
