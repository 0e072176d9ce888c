/*
 * Locks a button behind a Unity Ads rewarded video and unlocks it for good once the video is
 * watched to the end. Start checks a PlayerPrefs flag keyed by the GameObject's name and either
 * strips the ad logic or wires clicks to ShowAd. Update polls ad readiness every frame and swaps
 * the button state and icon. A finished video stores the flag and removes this component.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

[RequireComponent(typeof(Button))]

public class Rrewarded_Video_CB : MonoBehaviour
{
	
	private Button myButton;

	public GameObject videoIcon;
	private Sprite videoIconSprite;
	public Sprite lockIcon;

    private bool UnityAdAvailable;
	private bool AdcolonyAdAvailable;
	private string placementId = "rewardedVideo";


	void OnDisable(){
		Debug.Log ("===================================Rewarded Done==============================================");
	}
	void Start ()
	{
		myButton = GetComponent<Button> ();
		// Cached so Update can restore the original icon after showing the lock sprite.
		videoIconSprite = videoIcon.GetComponent<Image> ().sprite;

       
		// Because the key is the GameObject name, two buttons with the same name share one unlock.
		if (PlayerPrefs.GetInt (this.gameObject.name) == 1) {
			myButton.onClick.RemoveListener (ShowAd);
			Destroy (this);
			Destroy (videoIcon);
			myButton.interactable = true;
			return;
		}

		if (myButton) {
				myButton.onClick.AddListener (ShowAd);	
		}
			
	}
		
	void Update ()
	{
		if (myButton) {
			
			//PRESENT
            UnityAdAvailable = Advertisement.IsReady(placementId);

			if (UnityAdAvailable || AdcolonyAdAvailable) {
				myButton.interactable = true;
				videoIcon.GetComponent<Image> ().sprite = videoIconSprite; //PRESENT
			} else {
				myButton.interactable = false;
				videoIcon.GetComponent<Image> ().sprite = lockIcon; //LOCK
			}		
		}
	}
		
	void ShowAd ()
	{
        //PRESENT
        if (UnityAdAvailable) {
			ShowOptions options = new ShowOptions ();
			options.resultCallback = HandleShowResult;
			Advertisement.Show (placementId, options);
		} 
	}
		
	void HandleShowResult (ShowResult result)
	{
		//Switch cases handling showing the ad
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("-----------------------------Video completed - Offer a reward to the player-----------------------");
			// Only Finished grants the reward. Skipped and Failed just log, so the button keeps
			// its ad gating.
			GiveRewardToUser ();
			break;
		case ShowResult.Skipped:
			Debug.LogWarning ("------------------------Video was skipped - Do NOT reward the player-------------------------------");
			break;
		case ShowResult.Failed:
			Debug.LogError ("---------------------------------Video failed to show-------------------------------------");
			break;
		}
	}

	void GiveRewardToUser ()
	{
		Debug.Log ("Giving Reward To The User");
		PlayerPrefs.SetInt (this.gameObject.name, 1);
		myButton.onClick.RemoveListener (ShowAd);
		Destroy (this);
		Destroy (videoIcon);
		// Once this component is destroyed, Update stops running and nothing sets interactable
		// back to false.
		myButton.interactable = true;
	}
}
