/*
 * Moves its object along a PathWay. While follow is set, each frame it turns toward
 * objectToMoveTowards, steps forward and lets checkAndChangeNextNode move on to the next node.
 * Start clears follow unless isCustomStart is set. In that case setCustomStartNode finds the node
 * by name and turns following on. setNewPath resets to node 0 and turns following off again.
 */
using UnityEngine;

public class Way_Points : MonoBehaviour 
{
	public Transform objectToMoveTowards;
	public PathWay path;
	public float speed;
	public float turnSpeed;
	public int currentNodeIndex;
	private Transform currentNodeTransform;
	public bool isCustomStart;
	bool follow =true;		
	
	void Start()
	{
		follow = false; 
		Debug.Log("TrainWayPointFollow starts");
		if (isCustomStart) {
			setCustomStartNode(objectToMoveTowards.gameObject);
		}
		else {
			currentNodeTransform = path.nodes [currentNodeIndex].transform;
		}
	}

			
	// Update is called once per frame
	void Update () 
	{
		if(follow)
		{
			// Clamp01 caps the slerp fraction at 1; a turnSpeed of 5 at 0.02 s per frame turns 10%
			// of the way toward the target.
			float ROT = Mathf.Clamp01(turnSpeed * Time.deltaTime);

			transform.rotation = Quaternion.Slerp (transform.rotation, 
			                                       Quaternion.LookRotation(objectToMoveTowards.position - transform.position), 
			                                       ROT);

			// The step is also capped at 1 unit per frame. A speed of 30 at 0.02 s gives 0.6
			// units.
			float MOV = Mathf.Clamp01(speed * Time.deltaTime);
			// Moves along the current facing, not straight at the target, so the path curves while
			// it turns.
			transform.position += transform.forward * MOV;

			Debug.DrawLine(transform.position, objectToMoveTowards.position , Color.cyan);	
			checkAndChangeNextNode ();
		}				
	}

	void checkAndChangeNextNode()
	{
		// Getting within 2 units of the current node makes the next node the target; the last node
		// stays the target.
		if(currentNodeIndex < path.nodes.Length -1 && (transform.position - path.nodes[currentNodeIndex].transform.position).magnitude < 2)
		{	
			currentNodeIndex++;
			objectToMoveTowards = path.nodes[currentNodeIndex];
		}
		// On a circular path, reaching the last index resets it to 0 in the same call, so node 0
		// becomes the target.
		if(path.isCircular && path.nodes.Length -1 == currentNodeIndex)
		{
			currentNodeIndex = 0 ;
			objectToMoveTowards = path.nodes[currentNodeIndex];
			currentNodeTransform = path.nodes [currentNodeIndex].transform;
		}
	}

	public void setNewPath(PathWay path_)
	{
		Debug.Log ("setting New Path for" + gameObject.name);
		path = path_;
		currentNodeIndex = 0 ;
		objectToMoveTowards = path.nodes[currentNodeIndex];
		currentNodeTransform = path.nodes [currentNodeIndex].transform;
		follow = false ;					
	}

	public void setCustomStartNode(GameObject customStartNode)
	{
		Debug.Log ("setting new path with custom node");			
		// Matches by name; if no node matches, the index and target stay as they were, but
		// following still turns on.
		for(int n = 0 ; n < path.nodes.Length ; n++)
		{
			if(customStartNode.name == path.nodes[n].name)
			{
				Debug.Log("---->customNodeIndex:"+n);
				currentNodeIndex = n ;
				objectToMoveTowards = path.nodes[n];
				currentNodeTransform = objectToMoveTowards.transform;
				break;
			}
		}			
		follow = true ;
	}
}
