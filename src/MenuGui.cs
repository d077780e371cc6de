/*
 * Keeps the menu reachable through a static instance, set in Awake, and turns its button objects,
 * then separately their colliders, back on.
 */
using UnityEngine;

public class MenuGui : MonoBehaviour {
	public static MenuGui instance;
	public GameObject lockIfPresent;
	// The menu's buttons, each with its collider.
	public GameObject[] GUIButtons;
	void Awake () {
		instance=this;
	}
	public void ShowGUIButtons()
	{
		foreach (GameObject button in GUIButtons)
			button.SetActive(true);
	}
	public void EnableColliders()
	{
		foreach (GameObject button in GUIButtons)
			button.GetComponent<Collider>().enabled=true;
	}
}
