/*
 * Level-select screen. It reads the unlocked count from PlayerPrefs, writing 1 when the key is
 * absent, hides the lock icons of unlocked levels and shows one of two ads in turn. Pressing a
 * Level object records selectedlevel and highlights it, showing the next button only if that level
 * is unlocked. Releasing on the next button loads the scene "level N", and Escape, back or home
 * return to the main menu.
 */
using UnityEngine;
public class LevelsScript : MonoBehaviour 
{
	public GameObject[] levelLockIcons;
	public GameObject[] levelHighlighters; 
	Ray ray;
	RaycastHit hit;
	int levelsUnlocked;
	int selectedlevel;
	public GameObject nextButton;
    /// <summary>
    /// Static parity counter, so the ad alternates on each visit to this screen within one app run.
    /// </summary>
    private static int skipAds = 2;
	void Start()
	{
		Time.timeScale = 1;
		
		if(PlayerPrefs.HasKey("levelsUnlocked"))
		{
			levelsUnlocked= PlayerPrefs.GetInt ("levelsUnlocked");
		}
		else
		{
			PlayerPrefs.SetInt("levelsUnlocked", 1);
			levelsUnlocked= 1;
		}
        if (skipAds % 2 == 0)
        {
            HZInterstitialAd.show (string.Empty);   
        } else {
			AdNetwork.showChartboost();
        }
            skipAds=skipAds+1;
		// Icon k belongs to level k+1, so the array needs at least levelsUnlocked entries.
		for(int k = 0 ; k < levelsUnlocked ; k++)
		{
			levelLockIcons[k].SetActive(false);   
		}
		for(int k = 0 ; k < levelHighlighters.Length ; k++)
		{
			levelHighlighters[k].SetActive(false);
		}
	}
	void Update()
	{
		// The else-if chain handles only one of Escape, release or press per frame, and Escape is
		// checked first.
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("MainMenu");
		}
		else if(Input.GetMouseButtonUp(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray, out hit))		
			{
				if(hit.collider.transform.tag=="NextButton")
				{
					LoadLevel(selectedlevel);
				}
				if(hit.collider.transform.tag=="backbutton")
				{
					Application.LoadLevel ("MainMenu");
				}
			}
		}
		else if(Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.collider.transform.tag=="HomeButton")
				{
					Application.LoadLevel("MainMenu");
				}
				if(hit.collider.transform.name=="Level1")
				{
					ShowHighlighter(1);
				}
				if(hit.collider.transform.name=="Level2")
				{
					ShowHighlighter(2);
				}
				if(hit.collider.transform.name=="Level3")
				{
					ShowHighlighter(3);
				}
				if(hit.collider.transform.name=="Level4")
				{
					ShowHighlighter(4);
				}
				if(hit.collider.transform.name=="Level5")
				{
					ShowHighlighter(5);
				}
				if(hit.collider.transform.name=="Level6")
				{
					ShowHighlighter(6);
				}
				if(hit.collider.transform.name=="Level7")
				{
					ShowHighlighter(7);
				}
				if(hit.collider.transform.name=="Level8")
				{
					ShowHighlighter(8);
				}
				if(hit.collider.transform.name=="Level9")
				{
					ShowHighlighter(9);
				}
				if(hit.collider.transform.name=="Level10")
				{
					ShowHighlighter(10);
				}
			}
			else 
			{
				// Pressing on empty space clears the selection and hides the next button.
				nextButton.SetActive(false);
				selectedlevel=0;
			}
			
		}
	}
	/// <summary>
	/// Checks against the stored PlayerPrefs value, not the field. With level 3 chosen and 2
	/// unlocked, every highlighter is turned off and next is hidden, but selectedlevel stays 3.
	/// </summary>
	void ShowHighlighter(int levelNumber)
	{
		selectedlevel=levelNumber;
		for(int i = 0 ; i < levelHighlighters.Length ; i++)
		{
			levelHighlighters[i].SetActive(false);
		}
		if(levelNumber <= PlayerPrefs.GetInt ("levelsUnlocked"))
		{
			Debug.Log("selected leve number "+levelNumber);
			// Highlighter index is levelNumber-1, matching the 1-based level names.
			levelHighlighters[levelNumber-1].SetActive(true);
			nextButton.SetActive(true);
		}
		else 
		{
			nextButton.SetActive(false);
		}
	}
	/// <summary>
	/// Saves the level before loading the scene built from it, so level 4 loads the scene "level
	/// 4".
	/// </summary>
	void LoadLevel(int levelNumber)
	{
		if(levelNumber <= PlayerPrefs.GetInt ("levelsUnlocked"))
		{
			PlayerPrefs.SetInt("CurrentLevel", levelNumber);
			Application.LoadLevel("level "+PlayerPrefs.GetInt ("CurrentLevel"));
		}
	}
	
	
}
