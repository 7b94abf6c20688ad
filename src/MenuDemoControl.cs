/*
 * Awake publishes the component through static Instance, giving other scripts its panel.
 */
using UnityEngine;

public class MenuDemoControl : MonoBehaviour {
	public static MenuDemoControl Instance;
	public GameObject panelOutOfDiamond;
	void Awake() {
		Instance = this;
	}
}
