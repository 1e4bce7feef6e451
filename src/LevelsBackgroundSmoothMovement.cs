/*
 * Scrolls a background sideways by dragging with the first touch. Each frame's touch delta
 * accumulates into clamped targets. SmoothDamp eases the smoothed values toward those targets, and
 * the smoothed x times speed becomes the object's x position, while y and z stay as they were.
 */
using UnityEngine;

public class LevelsBackgroundSmoothMovement : MonoBehaviour
{
	float x ;
	float y ;
	float xSmooth ;
	float ySmooth ;
	public float speed_editor = 0.5f ;
	public float speed = .5f ;
	public float smoothTime = .3f;    
	float xVelocity = 0.0f;
	float yVelocity = 0.0f;    
	public  float xMinClamp_Editor = -7f ;
	public  float xMaxClamp_Editor = 5f;    
	public float yMinClamp_Editor = -7f ;
	public float yMaxClamp_Editor= 10 ;  
	public float xMinClamp_device = -500f ;
	public float xMaxClamp_device = 20f;    

	// Use this for initialization
	void Start ()
	{
		Time.timeScale = 1 ;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.touchCount>0)
		{
			x += Input.GetTouch(0).deltaPosition.x ;
			y += Input.GetTouch(0).deltaPosition.y ;
			// Only the device clamp fields are read here; y is clamped to ±50 but never moves the
			// object.
			x = Mathf.Clamp (x,xMinClamp_device,xMaxClamp_device);
			y = Mathf.Clamp (y,-50f,50f);            
		}

		// Runs even on frames without touch, so the motion keeps easing after the finger lifts;
		// the velocity refs carry between frames.
		xSmooth = Mathf.SmoothDamp(xSmooth, x, ref xVelocity, smoothTime);
		ySmooth = Mathf.SmoothDamp(ySmooth, y, ref yVelocity, smoothTime);
		transform.position=new Vector3(xSmooth*speed,transform.position.y,transform.position.z);
	}
	
}
