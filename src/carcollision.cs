/*
 * Reacts to the car's trigger and collision contacts. Crossing the finish line starts fireworks,
 * marks the level complete and may unlock the next level. Hitting a crash-tagged object explodes
 * the car and flags game over. Both paths end by messaging the Broadcaster object.
 */
using UnityEngine;
using System.Collections;

public class carcollision : MonoBehaviour {
	public GameObject fireworks;
	public GameObject fireworks2;
	public GameObject Paddles;
	public GameObject explosion;
	void Start () {
		fireworks.SetActive(false);
		fireworks2.SetActive(false);
		// Resets the time scale, since Delay leaves time frozen after a finished level.
		Time.timeScale=1;

	}
	
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider other){
		if(other.collider.tag == "finishline"){
			fireworks.SetActive(true);
			fireworks2.SetActive(true);
			StartCoroutine("Delay");
			Constants.IsLevelCompleted = true;
			
			// Unlocks only when playing the newest unlocked level; e.g. level 3 with 3 unlocked
			// stores 4, while level 6 stays unchanged.
			if(PlayerPrefs.GetInt("CurrentLevel")==PlayerPrefs.GetInt("levelsUnlocked"))
			{
				
				int currentLevel=PlayerPrefs.GetInt("CurrentLevel");
				
				if(currentLevel >0 && currentLevel <6)
				{
					currentLevel++;
					PlayerPrefs.SetInt("levelsUnlocked",currentLevel);
				}
			}
		}
	}
	
	void OnCollisionEnter(Collision collision) {
		if(collision.collider.tag=="crash") {
			
			StartCoroutine("Wait");
			
		}
	}

	IEnumerator Delay() {
		Paddles.SetActive(false);
		// This wait counts scaled time, so it finishes before the time scale is set to zero.
		yield return new WaitForSeconds(7);
		Time.timeScale=0;
		
		GameObject.Find("Broadcaster").SendMessage("LevelEnd");
	}

	IEnumerator Wait() {
		Constants.isGameOver = true;
		// The car is destroyed after 1.5 s, so this coroutine still reaches the GameOver message
		// at 1 s.
		Destroy(gameObject, 1.5f);
		GameObject explode=(GameObject)Instantiate(explosion,gameObject.transform.position,gameObject.transform.rotation);
		Destroy(explode,1);
		yield return new WaitForSeconds(1);

		GameObject.Find("Broadcaster").SendMessage("GameOver");
	}
}
