/*
 * Static helpers that scale values from a 960×640 reference layout to the current screen, plus a
 * check for internet reachability.
 */
using UnityEngine;

public class Utils 
{
	public static float getX(float valX)
	{
		// The percent step cancels out, so the result is valX/960 × width; 480 on a 1920-wide
		// screen gives 960.
		float percVal = valX / 960f * 100f;
		return (percVal / 100f) * Screen.width;
	}
	public static float getY(float valY)
	{
		float percVal = valY / 640f * 100f;
		return (percVal / 100f) * Screen.height;
	}
	public bool isBackKeyPressed()
	{
		return Input.GetKeyDown(KeyCode.Escape);
	}
    /// <summary>
    /// percX and percY compute the same results as getX and getY.
    /// </summary>
    public static float percX (float valX)
    {
        float percVal = valX / 960f * 100f;
        return (percVal / 100f) * Screen.width;
    }
    public static float percY (float valY)
    {
        float percVal = valY / 640f * 100f;
        return (percVal / 100f) * Screen.height;
    }

    public static Vector3 getVector3(Vector3 vect)
    {
        // Scales x by (640/960) × aspect ratio. The left operand is a float, so nothing is
        // integer-divided. On a 3:2 screen the factor is 1, and on 1920×1080 it is about 1.185.
        vect.x= (vect.x * 640/960) * Screen.width/Screen.height;
        return vect;
    }	
	public static void makeMultiresObject(Transform obj)
	{
		float x = obj.localScale.x;
		
		// Same factor as getVector3, applied to both local scale x and local position x; calling
		// it twice compounds the scaling.
		float scaleX = x*640/960 * Screen.width/Screen.height;
		
		obj.localScale = new Vector3 (scaleX , obj.localScale.y , obj.localScale.z);  
		
		float posX = obj.localPosition.x *640/960 * Screen.width/Screen.height;
		
		obj.localPosition = new Vector3 (posX , obj.localPosition.y , obj.localPosition.z);  
	}
	
	public static float getMultiObjectX(Transform obj)
	{
		float x = obj.localScale.x;
		return x*640/960 * Screen.width/Screen.height;
	}
	public static float getMultiObjectY(Transform obj)
	{
		float y = obj.localScale.y;
		// Uses the inverse ratio 960/640 times the aspect, so y grows 1.5 times faster than
		// getMultiObjectX's x does.
		return y*960/640 * Screen.width/Screen.height;
	}
	
	public static float getMultiObjPosX(float x)
	{
		return x *640/960 * Screen.width/Screen.height;
	}
	public static bool isInternetConnected()
	{
		// True only for carrier data or local network reachability.
		return (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
		        Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork);

	}		
}
