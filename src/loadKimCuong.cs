/*
 * Awake publishes Instance and shows the saved diamond count; ChangeText redraws it after changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class loadKimCuong : MonoBehaviour {
	public static loadKimCuong Instance;
	void Awake() {
		Instance = this;
		ChangeText();
	}
	public void ChangeText() {
		GetComponent<Text>().text = PlayerPrefs.GetInt("diamond").ToString();
	}
}
