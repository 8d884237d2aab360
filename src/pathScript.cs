/*
 * Moves this object along A* paths and lets the player change the scene. The Pathfind button asks
 * the Seeker for a path to target, and the asynchronous callback stores it and resets the waypoint
 * index. FixedUpdate then steers toward each waypoint in turn. Clicking the scene places a prefab
 * and rescans the graph; other buttons rescan or return to the start position.
 */
using UnityEngine;
using Pathfinding;

[System.Serializable]
public class pathScript : MonoBehaviour {

	public Transform target;

	public GameObject prefabObject;

	private Seeker seeker;
	private Path path;
	private int currentWaypoint;


	private Vector3 startPosition;
	private Vector3 endPosition;	

	private GameObject camera_;

	public void Start () {
 		
 		camera_ = GameObject.Find("Main Camera");
		
		seeker = GetComponent<Seeker>();
		
		startPosition = transform.position;
	}
 	
 	public void CalcPath(Vector3 t)
 	{
 		seeker.StartPath (transform.position, t, OnPathComplete);
 	}
 	
 	
 	public void OnPathComplete (Path p) 
 	{
 		if(p.error==false)
 		{
			path = p;
			currentWaypoint = 0;
		}
		else
		{
 		Debug.Log(p.errorLog);
		}
	}
 
	public void Update () {

SetObject();
	}

	public void FixedUpdate () {

 		if(path == null) 
 		{
 			return;
 		}
 		
 		
		// Past the last waypoint the object stands still, and path stays set until a new path
		// arrives.
		if (currentWaypoint >= path.vectorPath.Length) return;
		
		transform.LookAt (path.vectorPath[currentWaypoint]);
		
		
		transform.Translate (Vector3.forward * 5*Time.deltaTime);
		
		
		// LookAt can tilt toward higher or lower waypoints, so x and z are zeroed to keep only the
		// yaw and the object upright.
		Vector3 euler = transform.localEulerAngles;
		euler.x=0;
		transform.localEulerAngles = euler;
		euler = transform.localEulerAngles;
		euler.z=0;
		transform.localEulerAngles = euler;
		
		if (Vector3.Distance (transform.position,path.vectorPath[currentWaypoint]) < 0.1f) currentWaypoint++;
	}
	
	
	public void OnGUI()
	{
		if(GUI.Button(new Rect(0, 0, 100, 30), "Scan"))
		{
		AstarPath.active.Scan();
		}
		
		if(GUI.Button(new Rect(0, 35, 100, 30), "Pathfind"))
		{
		if(target) CalcPath(target.position);
		}
		
		if(GUI.Button(new Rect(0, 70, 100, 30), "Reset"))
		{
		transform.position = startPosition;
		}
	}
	
	public void SetObject()
	{
			if(Input.GetMouseButtonDown(0))
			{	
			Ray ray = camera_.camera.ScreenPointToRay(Input.mousePosition);
			
			RaycastHit hit;
			// 256 and 512 are bits 8 and 9, so the inverted mask lets the ray hit every layer
			// except those two.
			int solidMask = 256;
			int sensorMask = 512;
			int layerMask = solidMask | sensorMask; 
			layerMask = ~layerMask;

			if( Physics.Raycast( ray, out hit, 100, layerMask))
			{
				// The copy spawns at the hit object's origin, not at the hit point, and the rescan
				// lets later paths take it into account.
				Instantiate(prefabObject, hit.transform.position, Quaternion.identity);
					AstarPath.active.Scan();
			}
			
			}
	}
	
}
