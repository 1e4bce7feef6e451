/*
 * Runs one race level from its countdown to its end panels. Start hides the paddles and the timer
 * text, then launches startrace, which waits a per-level time, spawns the countdown digits and
 * then enables the paddles, the pause button and the timer. Update adds play time only while
 * timeover is set and the shared Constants flags show no level end, game over or pause. It also
 * raycasts taps through the HUD camera to handle the skip, navigation, pause and resume buttons. A
 * skip runs startrace2, which plays the same countdown without the intro wait. The level-end and
 * game-over messages are subscribed in OnEnable, removed in OnDisable, and each shows an ad and
 * then its panel.
 */
using UnityEngine;
using System.Collections;
public class GameController : MonoBehaviour
{
	public GameObject paddles;
	public GameObject[] digits;
	/// <summary>
	/// Set only when a countdown finishes, and Update's timer depends on it.
	/// </summary>
	public bool timeover;
	public bool skipressed; 
	public TextMesh timetaken;   
	public Camera hudcamera ;
	public GameObject skipbutton ;   
	public GameObject timevalue; 
	public Camera pathcamera;
	public GameObject LevelEnd ;  
	/// <summary>
	/// Chooses the intro wait and where the digits spawn; a value outside 1–5 leaves posvector and
	/// rotation at their previous values, which are the field defaults at first.
	/// </summary>
	public int levelno;
	private Quaternion rotation;
	private string timerFormatted;
	float time;
	public GameObject gameover ;
	public GameObject pausemenu;
	public GameObject pausebutton;

	Vector3 posvector;
	/// <summary>
	/// Static, so the count carries across scene loads for as long as the app runs; starting at 2
	/// makes the first skip take the even branch.
	/// </summary>
	private static int skipCount = 2;

	// Use this for initialization
	void Start ()
	{
		paddles.SetActive (false);
		StartCoroutine("startrace");

		// Clearing these at level start lets Update's timer condition pass once timeover becomes
		// true.
		Constants.isGameOver = false;
		Constants.isGamePaused = false;
		Constants.IsLevelCompleted = false;

		timevalue.SetActive(false);
	}

	void OnEnable()
	{
		EventBroadcaster.LevelEndMsg += LevelEndShow ;
		EventBroadcaster.GameOverMsg += GameOverShow ;
	}
	void OnDisable()
	{
		EventBroadcaster.LevelEndMsg -= LevelEndShow ;
		EventBroadcaster.GameOverMsg -= GameOverShow ;
	}
	// Update is called once per frame
	void Update ()
	{
		// Pausing, finishing or losing freezes the clock at its last value without resetting time.
		if (timeover && !Constants.IsLevelCompleted && !Constants.isGameOver && !Constants.isGamePaused)
		{
			// Adds the frame's game time. Example: after 75 s of play, the text shows 00:01:15.
			time = time + Time.deltaTime;
			var t = System.TimeSpan.FromSeconds(time);
			timerFormatted = string.Format("{0:D2}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);

			timetaken.text= timerFormatted;            
		}
		
		// Each tag test is a separate if, and a hit collider has one tag, so at most one action
		// runs per tap.
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = hudcamera.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.collider.tag == "skip")
				{
					skipressed = true ;
					// Alternates the ad shown per skip: with 2 the even branch runs and the count
					// becomes 3, so the next skip takes the odd branch.
					if (skipCount % 2 == 0)	
					{
						StartCoroutine(AdNetworkID_Android.ShowUnityAds ());
					} else {
						AdNetwork.showAdMobInterstitial ();
					}

					skipCount=skipCount+1;
					pathcamera.enabled = false ;
					skipbutton.SetActive(false);
					// Skip hides the skip button and stops the path camera before the shortened
					// countdown starts.
					StartCoroutine("startrace2");
				}
				if(hit.collider.tag== "nextbutton")
				{
					Application.LoadLevel("LevelScreen");
				}
				if(hit.collider.tag== "mainmenu")
				{
					Application.LoadLevel("MainMenu");
				}
				if(hit.collider.tag== "retry")
				{
                    Application.LoadLevel(Application.loadedLevel);
				}
				if(hit.collider.tag== "pausebutton")
				{
					AdNetwork.showLeadBoltAlert();
					pausemenu.SetActive(true);
					pausebutton.SetActive(false);
					Constants.isGamePaused = true;
					// A timeScale of 0 stops Time.deltaTime and also stalls WaitForSeconds in any
					// running countdown, while Update keeps reading taps so resume still works.
					Time.timeScale = 0;
				}
				if(hit.collider.tag== "resume")
				{
					pausemenu.SetActive(false);
					Constants.isGamePaused = false;
					pausebutton.SetActive(true);
					Time.timeScale = 1;
				}				
			}			
		}
	}
	
	/// <summary>
	/// Its skipressed check runs once here, before the wait, and once before each digit. A skip
	/// during the intro wait therefore stops its digits, but it still ends by enabling gameplay.
	/// </summary>
	IEnumerator startrace()
	{
		if(!skipressed)
		{
			if(levelno==1)
			{
				// Level 1 holds the intro for 37 seconds before any digit appears, for example.
				yield return new WaitForSeconds(37);
				posvector=new Vector3(733.7423f, 12.93316f, -323.123f);
				rotation=Quaternion.Euler(0,144.71f,0);
			}
			else if(levelno==2)
			{
				yield return new WaitForSeconds(15);
				posvector=new Vector3(110.1921f, 26.81829f, 341.7042f);
				rotation=Quaternion.Euler(0,88.34f,0);
			}
			else if(levelno==3)
			{
				yield return new WaitForSeconds(5.5f);
				posvector=new Vector3(756.1726f, 23.81743f, -144.081f);
				rotation=Quaternion.Euler(0,8.38f,0);
			}
			else if(levelno==4)
			{
				yield return new WaitForSeconds(9.5f);
				posvector=new Vector3(110.7356f, 30.94504f, 42.16525f);
				rotation=Quaternion.Euler(0,277.26f,0);
			}
			else if(levelno==5)
			{
				yield return new WaitForSeconds(17.5f);
				posvector=new Vector3(110.1092f, 26.64668f, 340.4317f);
				rotation=Quaternion.Euler(0,89.6f,0);			
			}
			
			skipbutton.SetActive(false);
			pathcamera.enabled = false;
			pathcamera.GetComponent<Way_Points>().enabled = false ;
			// Digits spawn one every half second at the level's pose. Each shrinks to 0.4, rises 1
			// unit, drifts 0.1 to 0.9 units in x (Random.Range 1–9 divided by 10), fades out and
			// is destroyed after 2 seconds.
			for(int i = 0; i < digits.Length ; i++)
			{
				if(!skipressed)
				{
					GameObject text =(GameObject)Instantiate(digits[i], posvector, rotation);
					iTween.ScaleTo(text, iTween.Hash("x", .4f, "y", 0.4f, "time", 0.3f,"easetype",iTween.EaseType.easeOutBack));
					iTween.MoveTo (text, iTween.Hash ("x", text.transform.position.x + Random.Range (1f, 9f) / 10f, "y", text.transform.position.y + 1f, "time", 1f, "easetype", iTween.EaseType.easeOutBack));
					iTween.FadeTo(text,iTween.Hash("alpha",0,"time",1f));
					Destroy(text,2);					
					yield return new WaitForSeconds (0.5f);
				}				
			}			
			// Gameplay starts only after the loop ends, so the timer begins after the last digit.
			timeover=true;
			paddles.SetActive(true);
			pausebutton.SetActive(true);
			timevalue.SetActive(true);
		}
	}
	/// <summary>
	/// Same pose table and digit loop as startrace, but with no wait and no skipressed checks.
	/// </summary>
	IEnumerator startrace2()
	{		
		if(levelno==1)
		{
			posvector=new Vector3(733.7423f, 12.93316f, -323.123f);
			rotation=Quaternion.Euler(0,144.71f,0);
		}
		else if(levelno==2)
		{
			posvector=new Vector3(110.1921f, 26.81829f, 341.7042f);
			rotation=Quaternion.Euler(0,88.34f,0);
		}
		else if(levelno==3)
		{
			posvector=new Vector3(756.1726f, 23.81743f, -144.081f);
			rotation=Quaternion.Euler(0,8.38f,0);
		}
		else if(levelno==4)
		{
			posvector=new Vector3(110.7356f, 30.94504f, 42.16525f);
			rotation=Quaternion.Euler(0,277.26f,0);
		}
		else if(levelno==5)
		{
			posvector=new Vector3(110.1092f, 26.64668f, 340.4317f);
			rotation=Quaternion.Euler(0,89.6f,0);			
		}
		pathcamera.enabled = false;
		pathcamera.GetComponent<Way_Points>().enabled = false ;
		for(int i = 0; i < digits.Length ; i++)
		{
			GameObject text =(GameObject)Instantiate(digits[i], posvector, rotation);
			iTween.ScaleTo(text, iTween.Hash("x", .4f, "y", 0.4f, "time", 0.3f,"easetype",iTween.EaseType.easeOutBack));
			iTween.MoveTo (text, iTween.Hash ("x", text.transform.position.x + Random.Range (1f, 9f) / 10f, "y", text.transform.position.y + 1f, "time", 1f, "easetype", iTween.EaseType.easeOutBack));
			iTween.FadeTo(text,iTween.Hash("alpha",0,"time",1f));
			Destroy(text,2);			
			yield return new WaitForSeconds (0.5f);
		}	
		timevalue.SetActive(true);
		timeover=true;
		paddles.SetActive(true);
		pausebutton.SetActive(true);
	}
	
	/// <summary>
	/// Attached as a handler to EventBroadcaster in OnEnable.
	/// </summary>
	public void LevelEndShow ()
	{
		StartCoroutine(AdNetworkID_Android.ShowUnityAds ());
		LevelEnd.SetActive (true);
	}
	public void GameOverShow ()
	{
		StartCoroutine(AdNetworkID_Android.ShowUnityAds ());
		gameover.SetActive (true);
	}
}
