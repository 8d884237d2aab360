/*
 * Lets the player pick up characters or scene objects with the mouse. Each FixedUpdate first
 * clears showGrabGUI on every "Character"-tagged object. It then casts a ray from the "Camera"
 * object through the cursor against layerMaskCharacters, flags the character it hits and stores
 * that character's name, which OnGUI draws beside the cursor. A left click on a character marks it
 * grabbed and detaches it from its room and workplace. Otherwise, when mS_.grabObjects is set, a
 * click on an object hands its selObj to mS_.boS_.CreateGhostObject and destroys the object. All
 * of this is skipped unless mS_.menuState is 0 and mS_.hover is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class grabScript : MonoBehaviour {
	mainScript mS_;
	public void Start () {
		// Start looks up the objects named "Main" and "Camera" by name. If either is absent, the
		// lookup returns null and later calls throw.
		mS_ = (mainScript)GameObject.Find ("Main").GetComponent (typeof(mainScript));
		camera_ = GameObject.Find("Camera");
	}
	public void FixedUpdate () {
		MouseOver ();
		Grab ();
	}
	public void LateUpdate () {
	}
	public void Update () {
		Grab ();
	}
	public void OnGUI() {
		if (mS_.menuState != 0) return;
		if (mS_.hover.Length > 0) return;
		
		mS_.SetBold();
		// The label sits 15 pixels right of the cursor. The y value is flipped because
		// Input.mousePosition counts from the bottom of the screen, while GUI rectangles count
		// from the top.
		mS_.Text(new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y, 200, 30), characterNameMouseOver, 15, true, Color.white, Color.black); 			
		mS_.SetNormal();
	}
	public LayerMask layerMaskCharacters, layerMaskObjects;
	string characterNameMouseOver = string.Empty;
	GameObject camera_;
	public void DeaktiviereCharacterGrabGUI() {
		GameObject [] goC = null;
		// Every tagged object must carry a characterScript, or the cast yields null and the
		// assignment throws.
		goC = GameObject.FindGameObjectsWithTag("Character");
		foreach(GameObject go in goC) {
			characterScript cS = (characterScript) go.GetComponent(typeof(characterScript));
			cS.showGrabGUI = false;
		}
	}
	public void MouseOver() {
		// Clearing runs before the early returns, so highlights also vanish while a menu is open
		// or something is hovered.
		DeaktiviereCharacterGrabGUI();
		
		if (mS_.menuState != 0) return;
		if (mS_.hover.Length > 0) return;
		
		RaycastHit hitSort = new RaycastHit();
		Ray ray = camera_.camera.ScreenPointToRay(Input.mousePosition);					
		// Rays reach at most 500 units. A miss clears the stored name, so OnGUI then draws an
		// empty label.
		if (Physics.Raycast(ray, out hitSort, 500, layerMaskCharacters)) {
			characterScript cSort = (characterScript)hitSort.transform.GetComponent(typeof(characterScript));
			characterNameMouseOver = cSort.characterName;
			cSort.showGrabGUI = true;
		}
		else characterNameMouseOver = string.Empty;
	}
	public void Grab() {
		
		if (mS_.menuState != 0) return;
		if (mS_.hover.Length > 0) return;
		
		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hitSort = new RaycastHit();
			Ray ray = camera_.camera.ScreenPointToRay(Input.mousePosition);					
			if (Physics.Raycast(ray, out hitSort, 500, layerMaskCharacters)) {//kann gegraben werden
				// Setting menuState to a non-zero value makes MouseOver, Grab and OnGUI return
				// early on later frames until it is 0 again.
				mS_.mouseOff = true;
				mS_.menuState = 23;//worker grabbed
				mS_.sideScale = 0;
				characterScript cSort = (characterScript)hitSort.transform.GetComponent(typeof(characterScript));		
				cSort.grabbed = true;
				cSort.isOnWork = false;
				mS_.PlaySound("SoundGrabChar");
				//von  room frei machen
				
				if (cSort.roomID > 0) if(cSort.rS_) { //unverplant machen
					// Detaching runs only when roomID is above 0 and rS_ is set. It resets the
					// workplace to -1, releases the linked object's workerID, and zeroes roomID.
					cSort.arbeitsplatzID = -1; 
					if(cSort.oS_) {
						cSort.oS_.workerID = -1;
						cSort.oS_ = null;
					}
					
					cSort.roomID = 0;
					
					// GetAnzahlWorker is called after roomID and oS_ are cleared but before rS_ is
					// dropped, since rS_ is still needed to reach the room.
					cSort.rS_.GetAnzahlWorker();
					cSort.rS_ = null;
				} 
			}
			else if (mS_.grabObjects == true && Physics.Raycast(ray, out hitSort, 500, layerMaskObjects)) {
				// Objects are tested only when the character ray misses. A hit without an
				// objectScript does nothing.
				objectScript oSort = (objectScript)hitSort.transform.GetComponent(typeof(objectScript));		
				if (oSort) {	
					Debug.Log ("Grab Object");
					mS_.mouseOff = true;
					mS_.menuState = 2;//building
					
					mS_.boS_.CreateGhostObject(oSort.selObj,2);
					mS_.sideScale = 0;
					mS_.PlaySound("SoundGrabChar");
					// The object is destroyed only after its selObj has been passed to
					// CreateGhostObject.
					GameObject.Destroy(hitSort.transform.gameObject);
				}
			}
		}		
	}
	public void Main () {
	}
}
