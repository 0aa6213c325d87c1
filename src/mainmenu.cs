/*
 * Runs the main menu by casting a ray from this object's camera through the mouse position and
 * acting on the name of the collider clicked. Clicks can load the next scene, open a store page,
 * send feedback, or open and answer the exit dialog. The Android back key also opens that dialog
 * and hides the main buttons. Ads are loaded in Awake and the banner is shown in Start.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {
	Ray ray;
	RaycastHit hit;
	public GameObject dialogexit, fb, play, moreapps, pauseDialog, map, time, joyStick, pause;
	public AudioClip btnsound;
	public static bool isBack;
	static bool ads = true;

	void Awake()
	{
		MoPubAds.initBanner(MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);
		MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId);
		MoPubAds.loadAd(MoPubAds._interstitialOnExit);
	} 

	void Start()
	{
		MoPubAds.showBanner();

		// isBack is static, so it survives the scene load started by play, and the interstitial
		// shows when the menu loads again.
		if (isBack) 
		{
			MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
		}
	}

	void Update() {
		if(Input.GetKeyDown(KeyCode.Escape) && Application.platform == RuntimePlatform.Android) {

			// This check runs before the dialog is shown, so repeated back presses with the dialog
			// open don't show the exit ad again.
			if (!dialogexit.activeSelf)
			{
				MoPubAds.showAd(MoPubAds._interstitialOnExit);
			}
			
			dialogexit.SetActive (true);
			fb.SetActive(false);
			play.SetActive(false);
			moreapps.SetActive(false);
			
		}
		
		ray = camera.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray , out hit)) {
			if (Input.GetMouseButtonDown(0))
			{
				audio.PlayOneShot(btnsound);
				
				Debug.Log(hit.collider.name);
				
				if(hit.collider.name == "play")
				{
					isBack = true;
					Application.LoadLevel(Application.loadedLevel+1);
				}
				if(hit.collider.name == "moreapps")
				{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Allaro+-+3D+Games+Master");
				}
				if(hit.collider.name== "feedback")
				{
					AGameUtils.SendFeedbackMail();
				}
				
				
				
				if(hit.collider.name=="exit")
				{
					pauseDialog.SetActive(true);
					
					map.SetActive(false);
					joyStick.SetActive(false);
					time.SetActive(false);
					pause.SetActive(false);
					
				}
				if(hit.collider.name =="no")
				{
					dialogexit.SetActive (false);
					fb.SetActive(true);
					play.SetActive(true);
					moreapps.SetActive(true);
				}
				
				if(hit.collider.name == "yes")
				{
					Application.Quit();
				}
			}
		}
	}
}
