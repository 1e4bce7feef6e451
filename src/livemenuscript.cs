using UnityEngine;

public class livemenuscript : MonoBehaviour {
	public float translateX;
	public float rotateX;
	public GameObject target;
	public float y;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Looks at a point raised by y above the target, not at its pivot.
		transform.LookAt(new Vector3(target.transform.position.x ,target.transform.position.y + y, target.transform.position.z));
		// Moving sideways in local space while facing the target each frame makes the camera
		// circle it.
		transform.Translate(translateX,0,0);
	
		 
	}
}
