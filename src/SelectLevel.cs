/*
 * Level-select screen variant. It reads or initializes the unlocked count, then hides the lock
 * overlay and adds a collider for each unlocked child of levels. Releases on back buttons return
 * to the menu. A press on a Level object saves CurrentLevel and loads its scene after a one-second
 * delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SelectLevel : MonoBehaviour
{
	public GameObject levels ;
	public Camera hudcamera ;
	Ray ray;
	RaycastHit hit;
	int levelsUnlocked;
	private static Dictionary<string, int> ad ;
	public Dictionary<int,bool> levelsDictionary = new Dictionary<int,bool>();
	// Use this for initialization
	void Start ()
	{
		// save data to locally
		if(PlayerPrefs.HasKey("levelsUnlocked"))
		{
			levelsUnlocked= PlayerPrefs.GetInt ("levelsUnlocked");
		}
		else
		{
			PlayerPrefs.SetInt("levelsUnlocked", 1);
			levelsUnlocked= 1;
		}
		// Child k stands for level k+1, and its first child is the lock overlay. Only unlocked
		// entries get a BoxCollider here, which lets the raycasts below hit them.
		for(int k = 0 ; k < levels.transform.GetChildCount() ; k++)
		{
			if(k < levelsUnlocked)
			{
				levels.transform.GetChild(k).transform.GetChild(0).gameObject.SetActive(false);    
				levels.transform.GetChild(k).transform.gameObject.AddComponent<BoxCollider>();
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("MainMenu");
		}
		// This release check uses the HUD camera and tags; the next one uses the main camera and
		// object names.
		if(Input.GetMouseButtonUp(0))
		{
			RaycastHit hit;
			Ray ray = hudcamera.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.collider.tag=="backbutton")
				{
					Application.LoadLevel ("MainMenu");
				}
			}
			
		}
		// The else-if means a press is ignored on any frame that also has a release.
		if(Input.GetMouseButtonUp(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray, out hit))		
			{
				if(hit.collider.transform.name=="BackButton")
				{
					Application.LoadLevel("MainMenu");
				}
			}
		}
		else if(Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray, out hit))
			{
				switch(hit.collider.transform.name)
				{
				case "Level1":
					levelchanger(1,"level 1");break;
				case "Level2":
					levelchanger(2,"level 2");break;
				case "Level3":
					levelchanger(3,"level 3");break;
				case "Level4":
					levelchanger(4,"level 4");break;
				case "Level5":
					levelchanger(5,"level 5");break;
				case "Level6":
					levelchanger(6,"level 6");break;
				case "Level7":
					levelchanger(7,"level 7");break;
				case "Level8":
					levelchanger(8,"level 8");break;
				case "Level9":
					levelchanger(9,"level 9");break;
				case "Level10":
					levelchanger(10,"level 10");break;
				}
			}
		}               
	}
	/// <summary>
	/// Waits one second, then saves CurrentLevel before loading, so the next scene can read it.
	/// </summary>
	IEnumerator PlayAnimation(string sceneName ,int level)
	{
		yield return new WaitForSeconds(1);
		PlayerPrefs.SetInt("CurrentLevel",level);
		Application.LoadLevel (sceneName);
	}
	
	void levelchanger (int level , string sceneName)
	{
		// Each press starts its own coroutine, so several presses within a second queue several
		// loads.
		StartCoroutine(PlayAnimation(sceneName,level));
	}
}
