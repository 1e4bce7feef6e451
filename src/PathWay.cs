/*
 * Gathers the transforms under this object into nodes at Start. Each Update, in the editor and in
 * play, it draws magenta lines between consecutive nodes.
 */
using UnityEngine;

[ExecuteInEditMode]
public class PathWay : MonoBehaviour
{
	public Transform[] nodes;
	public bool isCircular ;
	
	// Use this for initialization
	void Start ()
	{
		// The first result is this object's own transform, so skipping index 0 leaves all
		// descendants in hierarchy order, grandchildren included.
		Transform[] transforms = GetComponentsInChildren<Transform>();
		
		nodes = new Transform[transforms.Length-1];
		for(int x=0; x < nodes.Length ; x++)
		{
			nodes[x]= transforms[x+1];
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		for(int x = 0 ; x < nodes.Length-1 ; x++)
		{
			// Subtracting Vector3.down raises each line by one unit.
			Debug.DrawLine(nodes[x].position- Vector3.down, nodes[x+1].position- Vector3.down , Color.magenta);
		}
	}
}
