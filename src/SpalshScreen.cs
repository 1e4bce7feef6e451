/*
 * Splash screen. It loads the ad network in Awake, fades in the logo and schedules the move to
 * MainMenu after 2 seconds. Holding the mouse or a touch goes to the menu at once, and Escape
 * quits.
 */
using UnityEngine;
public class SpalshScreen : MonoBehaviour {
	public GameObject logo;
	// Use this for initialization
    void Awake(){
		AdNetwork.loadAdNetwork ();
	}
	void Start () 
	{
		Invoke("loadMenuLevel",2);
		iTween.FadeTo(logo,1,1);

        // Keeps the screen on during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	void loadMenuLevel ()
	{
		Application.LoadLevel("MainMenu");
	}
	void Update ()
	{
		// GetKey is true on every held frame, so the load is requested again each frame until the
		// scene changes.
		if(Input.GetKey(KeyCode.Mouse0))
		{
			loadMenuLevel ();
		}
		if(Input.GetKey(KeyCode.Escape))
		{					
			Application.Quit ();
		}
	}
}
