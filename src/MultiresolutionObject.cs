/*
 * Maps a GUITexture's pixel inset from a 960×640 layout to the current screen once at Start. x is
 * scaled by width, while y, width and height are all scaled by height through Utils.getY.
 */
using UnityEngine;

public class MultiresolutionObject : MonoBehaviour 
{
	GUITexture texture;
	// Use this for initialization
	void Start () 
	{
		texture = transform.GetComponent<GUITexture>();

		texture.pixelInset=new Rect(Utils.getX(texture.pixelInset.x),
		                            Utils.getY(texture.pixelInset.y),

		                            Utils.getY(texture.pixelInset.width),
		                            Utils.getY(texture.pixelInset.height));	
	}
}
