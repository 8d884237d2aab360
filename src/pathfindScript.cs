/*
 * Moves a character around the office with a Seeker and runs a per-step state machine in
 * FixedUpdate keyed on targetString and the animator's action bools. Target setters (GoToObject,
 * RandomTarget, RandomTargetInRoom, GoToArbeitsplatz) first call RemoveTarget, then set the target
 * fields and call CalcPath. CalcPath sets pathComplete to false, and FixedUpdate does nothing
 * until the asynchronous OnPathComplete sets it back. While walking, the character follows
 * path.vectorPath waypoint by waypoint. When the waypoints run out short of the goal it teleports;
 * when no target is left, a new one is chosen from roomID and arbeitsplatzID. Furniture is claimed
 * through objectScript.inUse and released in RemoveTarget.
 */
using UnityEngine;
using Pathfinding;

[System.Serializable]
public class pathfindScript : MonoBehaviour
{
	private Seeker seeker;
	[HideInInspector]
	public Path path;
	/// <summary>
	/// Index into path.vectorPath. It is reset to 0 for each successful path and advanced once the
	/// character is within 0.1 of the current waypoint.
	/// </summary>
	private int currentWaypoint;
	/// <summary>
	/// Set to the (-9999,-9999,-9999) sentinel by RemoveTarget, so no arrival distance check can
	/// pass after a reset.
	/// </summary>
	private Vector3 targetPosition;
	private GameObject targetObject;
	/// <summary>
	/// Selects the arrival branch in FixedUpdate; it is empty when there is no target.
	/// </summary>
	public string targetString= string.Empty;
	[HideInInspector]
	public Animator animator;
	
	private mainScript mS_;
	private characterScript cS_;

		// something (path) is ready
	[HideInInspector]
	public bool pathComplete = true;

	// objectscript of current gameobject
	private objectScript objectScriptInUse_;
	/// <summary>
	/// Game-speed-scaled seconds spent in the current action animation.
	/// </summary>
	[HideInInspector]
	public float actionTimer;


	/// <summary>
	/// Needs a scene object named "Main" and a child named "GFX" that carries the Animator.
	/// </summary>
	public virtual void  Start (){
		mS_ = (mainScript) GameObject.Find("Main").GetComponent(typeof(mainScript));
		cS_ = (characterScript) GetComponent(typeof(characterScript));
		seeker = (Seeker) GetComponent(typeof(Seeker));
		animator = (Animator) transform.FindChild("GFX").GetComponent(typeof(Animator));
	}

	// teleport and fade out/in if front object is too far away!
	public virtual void  Teleport (){
		if( targetObject)
		{
			float dist = Vector3.Distance( transform.position, targetObject.transform.position);

			if( dist > 2)
			{
				GameObject go = (GameObject)Instantiate( mS_.prefabs[10], transform.position, Quaternion.Euler(0,0,0));
				var v = go.transform.position;
				v.y = 0;
				go.transform.position = v;
			}

			if( dist <= 2)
			{
				transform.position = targetObject.transform.position;
			}else{
				transform.position = FindNearestDoor();
				RecalculatePath();
			}

			if( dist > 2)
			{
				GameObject go = (GameObject)Instantiate( mS_.prefabs[10], transform.position, Quaternion.Euler(0,0,0));
				var v = go.transform.position;
				v.y = 0;
				go.transform.position = v;
			}
		}
	}
	
	/// <summary>
	/// Finds the nearest door
	/// </summary>
	/// <returns>
	/// The nearest door.
	/// </returns>
	public virtual Vector3 FindNearestDoor (){
		
		float dist = 9999999;
		Vector3 d = targetObject.transform.position;
		
		GameObject[] objArray  = null;
		objArray  = GameObject.FindGameObjectsWithTag("Door");
		
		// calc dist! check
		float ddd;
		foreach(GameObject go in objArray)
			{
			ddd = Vector3.Distance( transform.position, go.transform.position);
			if( ddd < dist)
			{
				dist = ddd;
				d = go.transform.position;
			}
		}
		
		return d;
	}

	public virtual void  FixedUpdate (){
		
		// There is no return here; the speed is overwritten further down once the early exits are
		// passed.
		if( mS_.gameSpeed <= 0) {
			animator.speed = 0;
		}
		
		// Holds the character still while the Seeker is still computing a path.
		if( pathComplete == false) {
			// wait until pathcomplete is true!
			return;
		}
		
		
		// Cheffe bestraft!
		if( cS_.grabbed == true) {
			animator.speed = 1;
			animator.SetFloat("Speed", 0);
			animator.SetBool("Sit", false);
			RemoveTarget();
			return;
		}
		
		if( mS_.menuState > 0) {
			// hat Menü auf, Charakter steht!
			animator.speed = 0;
			return;
		}
		
		// sonst könnte das hier bei 0 freezen!
		animator.speed = 1 *mS_.gameSpeed;
		
		// WC / ARCADE / Automat!
		if( animator.GetBool("WC") == true) {
			
			actionTimer += Time.deltaTime*mS_.gameSpeed;
			
			// 10 sec
			if( actionTimer >10) {
				actionTimer = 0;
				
				// This must come before RemoveTarget, because SetToObject needs targetObject and
				// RemoveTarget nulls it.
				SetToObject("Waypoint");
				
				RemoveTarget();
				mS_.PlaySound("SoundWC");
				cS_.want_beduerfniss = 0;
			}
			
		}else if( animator.GetBool("Arcade") == true) {
			
			actionTimer += Time.deltaTime*mS_.gameSpeed;
			
			// 10 sec
			if( actionTimer >10) {
				actionTimer = 0;
				
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
			
		}else if( animator.GetBool("Drink") == true) {
			
			actionTimer += Time.deltaTime*mS_.gameSpeed;
			
			// 10 sec
			if( actionTimer >10) {
				actionTimer = 0;
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
			
		}else if( animator.GetBool("Schrank_High") == true) {
			
			actionTimer += Time.deltaTime*mS_.gameSpeed;
			
			// 4 sec (Schrank high!)
			if( actionTimer >4) {
				actionTimer = 0;
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
			
		}else if( animator.GetBool("Schrank_Low") == true) {
			
			actionTimer += Time.deltaTime*mS_.gameSpeed;
			
			// 1.5 sec (Schrank low!)
			if( actionTimer >1.5f) {
				actionTimer = 0;
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
			
		}else if( animator.GetBool("Sessel") == true) {
			
			
			actionTimer += Time.deltaTime*mS_.gameSpeed;
			
			// 10 sec
			if( actionTimer >10) {
				actionTimer = 0;
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
			
		}else if( animator.GetBool("Snack") == true) {
			
			actionTimer += Time.deltaTime*mS_.gameSpeed;
			
			// 10 sec
			if( actionTimer >10) {
				actionTimer = 0;
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
		}else if( animator.GetBool("Trash") == true) {
			
			actionTimer += Time.deltaTime*mS_.gameSpeed;
			
			// 2 sec
			if( actionTimer >2) {
				actionTimer = 0;
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
		}else if( animator.GetBool("Desk") == true) {
			
			actionTimer += Time.deltaTime*mS_.gameSpeed;
			
			// 3 sec
			if( actionTimer >3) {
				actionTimer = 0;
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
		}else if( animator.GetBool("Kopierer") == true) {
			
			actionTimer += Time.deltaTime*mS_.gameSpeed;
			
			// 3.15 sec
			if( actionTimer >3.15f) {
				actionTimer = 0;
				RemoveTarget();
				cS_.want_beduerfniss = 0;
			}
			
		}else if( animator.GetBool("Sit") == true) {
			// setze Anim und speed auf 0
			animator.SetFloat("Speed", 0);
			// A seated character keeps no path, so the walking code below is never reached.
			path= null;
			
			return;
		}else if( targetString == "Arbeitsplatz" && (Vector3.Distance( transform.position, targetPosition) < 1f)) {	
			// im Sitzen!
			animator.SetBool("Sit", true);
			animator.SetFloat("Speed", 0);
			transform.position = targetObject.transform.position;
			transform.rotation = targetObject.transform.rotation;
			
			cS_.isOnWork = true;
			
			return;
		}else if( path != null && targetString == "Arbeitsplatz" && currentWaypoint >= path.vectorPath.Length) {
			Teleport();
		}else if( targetString == "Random" && (Vector3.Distance( transform.position, targetPosition) < 1f)) {
			animator.SetFloat("Speed", 0);
			RemoveTarget();
			
		}else{
			// There is no else after this, so the WC–Kopierer checks below still run in the same
			// step.
			if( path != null && targetString == "Random" && currentWaypoint >= path.vectorPath.Length) {
				Teleport();
			}

			// animation für waypoints
			if( targetString == "WC" && Vector3.Distance( transform.position, targetPosition) < 0.5f) {
				animator.SetFloat("Speed", 0);
				// Snaps onto the furniture's "Position" child before the action animation starts.
				SetToObject("Position");
				
				animator.SetBool("WC", true);
				actionTimer = 0;
				
				return;
			}else if( path != null && targetString == "WC" && currentWaypoint >= path.vectorPath.Length) {
				Teleport();
			}else if( targetString == "Arcade" && Vector3.Distance( transform.position, targetPosition) < 0.5f) {
				animator.SetFloat("Speed", 0);
				SetToObject("Position");
				
				animator.SetBool("Arcade", true);
				actionTimer = 0;
				
				return;
			}else if( path != null && targetString == "Arcade" && currentWaypoint >= path.vectorPath.Length) {
				Teleport();
			}else if( targetString == "Drink" && Vector3.Distance( transform.position, targetPosition) < 0.5f) {
				animator.SetFloat("Speed", 0);
				SetToObject("Position");
				
				animator.SetBool("Drink", true);
				actionTimer = 0;
				
				// play sound
				mS_.PlaySound( "SoundDrink");
				
				return;
			}else if( path != null && targetString == "Drink" && currentWaypoint >= path.vectorPath.Length) {
				Teleport();
			}else if( targetString == "Schrank_High" && Vector3.Distance( transform.position, targetPosition) < 0.5f) {
				animator.SetFloat("Speed", 0);
				SetToObject("Position");
				
				animator.SetBool("Schrank_High", true);
				actionTimer = 0;
				
				return;
			}else if( path != null && targetString == "Schrank_High" && currentWaypoint >= path.vectorPath.Length) {
				Teleport();
			}else if( targetString == "Schrank_Low" && Vector3.Distance( transform.position, targetPosition) < 0.5f) {
				animator.SetFloat("Speed", 0);
				SetToObject("Position");
				
				animator.SetBool("Schrank_Low", true);
				actionTimer = 0;
				
				return;
			}else if( path != null && targetString == "Schrank_Low" && currentWaypoint >= path.vectorPath.Length) {
				Teleport();
			}else if( targetString == "Sessel" && Vector3.Distance( transform.position, targetPosition) < 1f) {
				animator.SetFloat("Speed", 0);
				SetToObject("Position");
				
				animator.SetBool("Sessel", true);
				actionTimer = 0;
				
				return;
			}else if( path != null && targetString == "Sessel" && currentWaypoint >= path.vectorPath.Length) {
				Teleport();
			}else if( targetString == "Snack" && Vector3.Distance( transform.position, targetPosition) < 0.5f) {
				animator.SetFloat("Speed", 0);
				SetToObject("Position");
				
				animator.SetBool("Snack", true);
				actionTimer = 0;
				
				return;
			}else if( path != null && targetString == "Snack" && currentWaypoint >= path.vectorPath.Length) {
				Teleport();
			}else if( targetString == "Trash" && Vector3.Distance( transform.position, targetPosition) < 0.7f) {
				animator.SetFloat("Speed", 0);
				animator.SetBool("Trash", true);
				actionTimer = 0;
				
				return;
			}else if( path != null && targetString == "Trash" && currentWaypoint >= path.vectorPath.Length) {
				Teleport();
			}else if( targetString == "Desk" && Vector3.Distance( transform.position, targetPosition) < 2.5f) {
				animator.SetFloat("Speed", 0);
				animator.SetBool("Desk", true);
				actionTimer = 0;
				
				return;
			}else if( path != null && targetString == "Desk" && currentWaypoint >= path.vectorPath.Length) {
				Teleport();
			}else if( targetString == "Kopierer" && Vector3.Distance( transform.position, targetPosition) < 0.5f) {
				animator.SetFloat("Speed", 0);
				SetToObject("Position");
				
				animator.SetBool("Kopierer", true);
				actionTimer = 0;
				
				return;
			}else if( path != null && targetString == "Kopierer" && currentWaypoint >= path.vectorPath.Length) {
				Teleport();
			}else {
				
				// hier nur wenn er kein target hat oder so sofern der Zustand auf "laufen" ist!

				// hier ist das bei kollegen bzw. standard pathfind->
				if( cS_.roomID >0 && cS_.arbeitsplatzID != -1) {
					if (path == null) {
						GoToArbeitsplatz();
						return;
					}
					
					if (currentWaypoint >= path.vectorPath.Length) {
						GoToArbeitsplatz();
						return;
					}
				}
				
				// living
				if( cS_.roomID <= 0) {
					if (path == null) {
						RandomTarget();
						return;
					}
					
					if (currentWaypoint >= path.vectorPath.Length) {
						RandomTarget();
						return;
					}
				}
				
				// at room
				if( cS_.roomID >0 && cS_.arbeitsplatzID == -1) {
					if (path == null) {
						RandomTargetInRoom();
						return;
					}
					
					if (currentWaypoint >= path.vectorPath.Length) {
						RandomTargetInRoom();
						return;
					}
				}



				// The three checks above cover every roomID/arbeitsplatzID combination and return
				// when path is null, so path is set here. The step repeats gameSpeed times per
				// fixed update: at gameSpeed 3 the character moves 3 × 1.5 × deltaTime, and at 0
				// it does not move.
				for(int aggg =0; aggg < mS_.gameSpeed; aggg++)
				{
					if (currentWaypoint >= path.vectorPath.Length) break;
					float rotationY = transform.localEulerAngles.y;
					
					// LookAt snaps to face the waypoint so Translate moves straight at it. The yaw
					// is then eased back to 13% of the turn from the previous heading, and x and z
					// are zeroed to keep the model upright.
					transform.LookAt (path.vectorPath[currentWaypoint]);
					
					transform.Translate (Vector3.forward * 1.5f * Time.deltaTime);
					
					animator.SetFloat("Speed", 1);
					
					rotationY = Mathf.LerpAngle (rotationY, transform.localEulerAngles.y, 0.13f);
					Vector3 anglesY = transform.localEulerAngles;
					
					anglesY.y = rotationY;
					transform.localEulerAngles = anglesY;
					
					Vector3 anglesX = transform.localEulerAngles;
					
					anglesX.x = 0;
					transform.localEulerAngles = anglesX;
					
					Vector3 anglesZ = transform.localEulerAngles;
					
					anglesZ.z = 0;
					transform.localEulerAngles = anglesZ;
					
					
					// With a step of 1.5 × deltaTime, this 0.1 tolerance decides when the next
					// waypoint is taken.
					if(Vector3.Distance (transform.position, path.vectorPath[currentWaypoint]) < 0.1f) {
						currentWaypoint++;
					}
				}
			}
		}
	}

	// currentWaypoint = 0? RESET -> path = null
	public virtual void  RemoveTarget (){
		// wenn != null, dann neue null rein, ablecken!
		if( objectScriptInUse_)
		{
			objectScriptInUse_.inUse = false;
		}
		
		objectScriptInUse_ = null;
		
		// WC / ARCADE!
		animator.SetBool("Sit", false);
		animator.SetBool("WC", false);
		animator.SetBool("Arcade", false);
		animator.SetBool("Drink", false);
		animator.SetBool("Schrank_High", false);
		animator.SetBool("Schrank_Low", false);
		animator.SetBool("Sessel", false);
		animator.SetBool("Snack", false);
		animator.SetBool("Trash", false);
		animator.SetBool("Desk", false);
		animator.SetBool("Kopierer", false);
		
		targetPosition = new Vector3( -9999,-9999,-9999);
		targetObject = null;
		targetString = string.Empty;
		path = null;
	}

	// hiermit misst er neuen Weg mit alter target position aus!, ablecken! // reste neuen weg jede sekunde unten
	public virtual void  RecalculatePath (){
		if( ! targetObject) {
			RemoveTarget();
		}else{
			CalcPath( targetPosition);
		}
	}
	
	// calculate without target! wenn object verschwindet => calc path to 0,0,0!
	public virtual void  CalcPathWithoutOldPos (Vector3 t){
		pathComplete = false;
		seeker.StartPath( transform.position, t, OnPathComplete);
	}
	
	// calculate! targetPosition aktualisieren? ablecken!
	public virtual void  CalcPath( Vector3 t){
		pathComplete = false;
		seeker.StartPath( transform.position, t, OnPathComplete);
	}
	
	// path finding complete! nachricht von Seeker-> asynchron -> pathComplete muss auch angepasst sein!
	public virtual void  OnPathComplete ( Path p  ){
		pathComplete = true;
		
		if (!p.error) {
			path = p;
			
			currentWaypoint = 0;
		}else{
			print( p.errorLog);
		}

		// kein Weg => Teleport!
		if( path == null) {
			Teleport();
		}

		// if path only needs 1 waypoint
		if( path != null && path.vectorPath.Length <= 1 ) {
			Teleport();
		}
	}

	/// <summary>
	/// The target is a furniture's "Waypoint" child, so c names a sibling under the same parent.
	/// </summary>
	public virtual void  SetToObject ( string c  ){
		// evtl umändern, dass immer Aktion Sound spielt bevor er losgeht?
		
		if( ! targetObject)
		{
			return;
		}
		
		GameObject mgo= targetObject.transform.parent.gameObject;
		GameObject go = mgo.transform.FindChild( c).gameObject;
		
		transform.position = go.transform.position;
		transform.eulerAngles = go.transform.eulerAngles;
	}
	
	/// <summary>
	/// Furniture in the character's own room is searched first, taking the first free match in list
	/// order. Otherwise each free match among objects tagged "Object" is taken with a 1-in-5
	/// chance, so the call can end with no target. The chosen furniture is marked inUse until
	/// RemoveTarget.
	/// </summary>
	public virtual void  GoToObject ( string c  ){
		
		Debug.Log( "GoTo: "+ c);
		
		if( ! cS_) {
			return;
		}
		
		RemoveTarget();
		
		
		GameObject go= null;

		// Möbel im eigenen Raum abchecken, falls in que und inuse
		if( cS_.rS_) {
			foreach( objectScript oS in cS_.rS_.objectScripts) {
				// not inUse!
				if( (c == "Arcade" && oS.isArcade == true)
					 || (c == "Drink" && oS.isDrink == true)
					 || (c == "Schrank_High" && oS.isSchrankHigh == true)
					 || (c == "Schrank_Low" && oS.isSchrankLow == true)
					 || (c == "Sessel" && oS.isSessel == true)
					 || (c == "Snack" && oS.isSnack == true)
					 || (c == "Trash" && oS.isTrash == true)
					 || (c == "Desk" && oS.isDesk == true)
					 || (c == "Kopierer" && oS.isKopierer == true)
					 || c == "WC" && oS.isWC == true) {
					
					if(oS && oS.my != null) {
						if( !oS.inUse)
						{
							cS_.isOnWork = false;
							
							// go ist ja schon Waypoint (kann also ruhig hier bleiben) ->
							go = oS.my.transform.FindChild( "Waypoint").gameObject;
							
							
							targetString = c;
							targetPosition = go.transform.position;
							targetObject = go;
							
							CalcPath( targetPosition);
							
							oS.inUse = true;
							objectScriptInUse_ = oS;
							
							return;
						}
					}
				}
			}
		}
		
		// check im eigenen Raum
		// entsprechendes Objekt aus der Liste bestimmen -> http://codereview.stackexchange.com/questions/19013/efficient-way-for-checking-which-statement-is-true
		
		
		// wenn default bleibt, dann wird eins im spiel gesucht
		
		GameObject[] objArray  = null;
		objArray  = GameObject.FindGameObjectsWithTag("Object");
		
		foreach(GameObject goo in objArray) {
			
			
			
			objectScript oS = (objectScript) goo.GetComponent(typeof(objectScript));
			
			if( (c == "Arcade" && oS.isArcade == true)
				 || (c == "Drink" && oS.isDrink == true)
				 || (c == "Schrank_High" && oS.isSchrankHigh == true)
				 || (c == "Schrank_Low" && oS.isSchrankLow == true)
				 || (c == "Sessel" && oS.isSessel == true)
				 || (c == "Snack" && oS.isSnack == true)
				 || (c == "Trash" && oS.isTrash == true)
				 || (c == "Desk" && oS.isDesk == true)
				 || (c == "Kopierer" && oS.isKopierer == true)
				 || c == "WC" && oS.isWC == true) {

				// not inUse!
				if( !oS.inUse && Random.Range( 0, 5) == 1)
				{
					
					cS_.isOnWork = false;
					
					// go ist ja schon Waypoint (kann also ruhig hier bleiben) ->
					go = goo.transform.FindChild( "Waypoint").gameObject;
					
					
					targetString = c;
					targetPosition = go.transform.position;
					targetObject = go;
					
					CalcPath( targetPosition);
					
					oS.inUse = true;
					objectScriptInUse_ = oS;
					
					break;
				}
			}
		}
	}

	// setze random target!
	public virtual void  RandomTarget (){
		
		// Each ground tile on layer 8 passes with a 1-in-100 chance, and each pass overwrites the
		// target and starts a path, so the last passing tile ends up in the target fields. If none
		// passes, path stays null and FixedUpdate retries on the next step.
		if( ! cS_)
		{
			return;
		}
		
		RemoveTarget();
		
		GameObject[] objArray  = null;
		objArray  = GameObject.FindGameObjectsWithTag("Ground");
		
		for(var aai = 0; aai < objArray.Length; aai ++) {
			if((objArray[aai]).layer == 8 && Random.Range( 0, 100) == 1)
			{
				targetString = "Random";
				targetPosition = objArray[aai].transform.position;
				targetObject = objArray[aai];
					
				CalcPath(targetPosition);
			}
		}
		
		
		
	}
	
	// setze random target im eigenen Raum? :o
	// check if find which room!
	public virtual void  RandomTargetInRoom (){
		
		if( ! cS_)
		{
			return;
		}
		
		if( ! cS_.rS_)
		{
			return;
		}
		
		RemoveTarget();
		
		GameObject[] objArray  = null;
		objArray  = GameObject.FindGameObjectsWithTag("Ground");
		
		for(var aai = 0; aai < objArray.Length; aai ++) {
			// Only tiles named "GROUND_" plus the room's ID are eligible, each with a 1-in-100
			// chance.
			if( Random.Range( 0, 100) == 1 && objArray[aai].name == "GROUND_"+cS_.rS_.ID)
			{
				targetString = "Random";
				targetPosition = objArray[aai].transform.position;
				targetObject = objArray[aai];
					
				CalcPath(targetPosition);
			}
		}
		
		
		
	}


	// setze Target an Arbeitsplatz
	public virtual void  GoToArbeitsplatz (){
		
		Debug.Log("GoToArbeitsplatz()");
		
		if( ! cS_)
		{
			return;
		}
		
		if( cS_.oS_ == null)
		{
			return;
		}
		
		if( cS_.arbeitsplatzID == -1)
		{
			return;
		}
		
		RemoveTarget();
		
		targetString = "Arbeitsplatz";
		
		GameObject wpgo = cS_.oS_.my.transform.FindChild("Waypoint").gameObject;
		
		targetObject = wpgo;
		targetPosition = wpgo.transform.position;
		
		// oben am boden checken
		targetPosition.y = 0;
            
		CalcPath( targetPosition);
	}

    public virtual void Main() { } }
