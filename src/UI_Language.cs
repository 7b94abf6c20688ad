/*
 * Holds one string array per language; Awake publishes the component through static Instance.
 */
using UnityEngine;

public class UI_Language : MonoBehaviour {
	public static UI_Language Instance;
	public string[] english;
	public string[] japan;
	public string[] vietnam;
	void Awake() {
		Instance = this;
	}
}
