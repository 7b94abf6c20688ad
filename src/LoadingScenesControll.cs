using UnityEngine;

public class LoadingScenesControll : MonoBehaviour {

	public string NextScenes;
	float countTime = 5;
	// Use this for initialization
	void OnEnable () {
		countTime = 5;
	}

	// Update is called once per frame
	void Update () {
		// Unscaled time keeps counting even when the game is paused.
		countTime -= Time.unscaledDeltaTime;
		if (countTime <= 0) {
			// Large value stops Next firing again each frame while the level loads.
			countTime = 150;
			Next ();
		}

	}
	void Next(){
		Application.LoadLevel (NextScenes);
	}
}
