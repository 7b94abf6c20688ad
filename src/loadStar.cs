/*
 * Allstar totals star1, star2 and so on, stopping at the first gap: star1=4, star2=5, star4=8
 * gives 9.
 */
using UnityEngine;

public class loadStar : MonoBehaviour {
	public static loadStar Instance;
	public int allStar;
	void Awake() {
		Instance = this;
	}
	public void Allstar() {
		allStar = 0;
		for (int i = 1; PlayerPrefs.HasKey("star" + i); i++) {
			allStar += PlayerPrefs.GetInt("star" + i);
		}
	}
}
