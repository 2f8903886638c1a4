using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class FriendsHighscores : MonoBehaviour {

	/// <summary>
	/// One row a friend, name and score, highest first.
	/// </summary>
	public void ShowScores(Dictionary<string, int> friendScores){
		GetComponent<TextMesh>().text = string.Join("\n", friendScores.OrderByDescending(score => score.Value).Select(score => score.Key + " " + score.Value));
	}
}
