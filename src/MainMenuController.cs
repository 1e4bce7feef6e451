/*
 * Main menu. It initializes the ad SDK in Awake and shows an interstitial on Start. Escape shows
 * the interstitial again and opens the exit panel. Taps are handled on release through the HUD
 * camera: quit, reload, play, or open store pages.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour
{
	public GameObject exitmenu;
	public Camera hudcamera ;
     
	void Awake()

	{
		AdNetworkID_Android.InitializeUnityAds (false);
	}
		 
	// Use this for initialization
	void Start ()
	{
		AdNetwork.showLeadBoltInterstitial();
	}
		
	// Update is called once per frame

	
	void Update ()
	{
		// GetKey stays true while the key is held, so the ad call and panel activation repeat on
		// every held frame.
		if(Input.GetKey(KeyCode.Escape))
		{				
			AdNetwork.showLeadBoltInterstitial();
			exitmenu.SetActive(true);
		}		
		if(Input.GetMouseButtonUp(0))
		{
			RaycastHit hit;
			Ray ray = hudcamera.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.collider.tag == "yesbutton")
				{
					Application.Quit();   
				}
				if(hit.collider.tag== "nobutton")
				{
					// "No" closes the exit panel by reloading the menu scene rather than by hiding
					// it.
					Application.LoadLevel("MainMenu");
				}
				if(hit.collider.tag== "playbutton")
				{
					Application.LoadLevel("LevelScreen");
				}
				if(hit.collider.tag== "rate")
				{
					// Store links are built from the app's bundle identifier and company name.
					Application.OpenURL("market://details?id=" + Application.bundleIdentifier);
				}
				if(hit.collider.tag== "moreapps")
				{
					Application.OpenURL("market://search?q=pub:" + Application.companyName);
				}
			}
			
		}
	}
}
