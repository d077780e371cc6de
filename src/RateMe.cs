/*
 * A star-rating prompt: hovering a star, whose GameObject name is parsed as its star count, lights
 * that many star sprites, reveals the rate button and picks its sprite. The rate action then opens
 * an email composer for two stars or fewer, or a store page otherwise. Both dismiss methods hide
 * the panel and re-enable menu colliders.
 */
using UnityEngine;
using Prime31;

public class RateMe : MonoBehaviour {
	public UISprite BTSprite;
	public UISprite[] StarSprites;
	public GameObject RateButton;	
	public MenuGui menuGUI;
	private int Starval;
	void Start () {
		BTSprite.spriteName=string.Empty;
		RateButton.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnStar (GameObject button) {
	}
	
	void OnStarHover (GameObject button) {		
	RateButton.SetActive(true);
	// Star button names must be integer strings, or int.Parse throws.
	Starval=int.Parse(button.name);	
	if(Starval<=2)	
	BTSprite.spriteName="contact";
	else
	BTSprite.spriteName="rate";
	// With Starval 3 and five sprites, indices 0 to 2 become "star" and 3 to 4 "star-base".
	for(int i=0;i<Starval;i++)
	{
		StarSprites[i].spriteName="star";
	}
	for(int i=Starval;i< StarSprites.Length;i++)
	{
		StarSprites[i].spriteName="star-base";
	}
	}
	public void OnRate()
	{
		// Starval keeps the last hovered value.
		if(Starval<=2)
		{
			EtceteraAndroid.showEmailComposer("feedback@dressup.example","Summer Time - 3D Dress Up Game Feedback","Please share your valuable feedback and suggestions so that we can improve the game.",true);
		}
		else 
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.summertimedressup");
		}
	}
	public void OnDismiss()
	{					
		// Unlike OnDismissReview, this also moves the lock object and restores the menu buttons
		// through the MenuGui singleton.
		MenuGui.instance.lockIfPresent.transform.localPosition=new Vector3(0,-41.73f,700);
		MenuGui.instance.ShowGUIButtons();			
		gameObject.SetActive(false);
		if(menuGUI)
		{				
		menuGUI.EnableColliders();			
		}
	}
	public void OnDismissReview()
	{						
		gameObject.SetActive(false);
		if(menuGUI)
		{				
		menuGUI.EnableColliders();			
		}
	}
}
