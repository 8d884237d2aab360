/*
 * Moves an orthographic camera each frame from keys, screen-edge hover and right-drag, and zooms
 * it from the scroll wheel. Keys add to two velocity fields that are capped at ±50 and decay when
 * released, so movement eases in and out. A right-drag instead moves the camera by the mouse delta
 * since the last frame. Limits then clamps this object's x and z and fixes its height and angle.
 * Start must run first to find the camera, its outline camera and mainScript.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class cameraScript : MonoBehaviour
{
	/// <summary>
	/// Minimum (x) and maximum (y) allowed world x position, checked in Limits.
	/// </summary>
	public Vector2 limitX;
	/// <summary>
	/// Minimum (x) and maximum (y) allowed world z position, not y, as Limits shows.
	/// </summary>
	public Vector2 limitY;
	
	/// <summary>
	/// Signed horizontal velocity; a positive value moves the camera toward -right.
	/// </summary>
	private float cameraRight = 1.0f;
	private float cameraUp = 1.0f;
	
	private Vector3 oldMousePosition;
	
	private mainScript mS_;
	private GameObject camera_;
	private GameObject cameraOutline_;



	public virtual void Start ()
	{
		camera_ = GameObject.Find("Camera");
		cameraOutline_ = GameObject.Find("CameraOutline");
		mS_ = ((mainScript)(GameObject.Find("Main").GetComponent(typeof(mainScript))));
	}
	
	public virtual void Update ()
	{
		this.ControllCamera();
	}
	
	public virtual void ControllCamera ()
	{
		bool moveHor = false;
		bool moveVert = false;
		
		if(Input.GetKey("a") || Input.GetKey("left") || Input.mousePosition.x == 0)
		{
			// Starting from 0, holding the key for 2.5 s at 20 per second reaches the 50 cap.
			this.cameraRight += (Time.deltaTime * 20);
			moveHor = true;
		}
		
		if(Input.GetKey("d") || Input.GetKey("right") || Input.mousePosition.x == (Screen.width - 1))
		{
			this.cameraRight -= (Time.deltaTime * 20);
			moveHor = true;
		}
		
		if(Input.GetKey("w") || Input.GetKey("up") || Input.mousePosition.y == (Screen.height - 1))
		{
			this.cameraUp -= (Time.deltaTime * 20);
			moveVert = true;
		}
		
		if(Input.GetKey("s") || Input.GetKey("down") || Input.mousePosition.y == 0)
		{
			this.cameraUp += (Time.deltaTime * 20);
			moveVert = true;
		}
		
		//Wenn Hauptmenü und nicht über einem Buttons dann Zoomen
		if(mS_.menuState==0 && UnityScript.Lang.Extensions.get_length(mS_.hover) <= 0)
		{
			if(Input.GetAxis("Mouse ScrollWheel") < 0 || Input.GetKey("y"))
				{
				camera_.camera.orthographicSize = (camera_.camera.orthographicSize+1);
				}
		
			if(Input.GetAxis("Mouse ScrollWheel") > 0 || Input.GetKey("x"))
				{
				camera_.camera.orthographicSize = (camera_.camera.orthographicSize-1);
				}
				
			// Scroll or the y/x keys change the size by 1 per frame; it is clamped to 5..15 and
			// copied to the outline camera so both frame the same view.
			if(camera_.camera.orthographicSize < 5)
				{
				camera_.camera.orthographicSize = 5;
				}
				
			if(camera_.camera.orthographicSize > 15)
				{
				camera_.camera.orthographicSize = 15;
				}
				
			cameraOutline_.camera.orthographicSize = camera_.camera.orthographicSize;
		}
		
		//Kamera mit Rechtsklick schwingen
		if(Input.GetMouseButton(1))
		{
			// Velocity becomes the pixel delta since the last frame, with vertical scaled by 1.2;
			// it is applied at once and then zeroed, so dragging has no momentum.
			this.cameraRight += ((Input.mousePosition.x - this.oldMousePosition.x) * 1.0f);
			this.cameraUp += ((Input.mousePosition.y - this.oldMousePosition.y) * 1.2f);
			
			camera_.transform.Translate(-(Vector3.right) * Time.deltaTime * this.cameraRight);
			camera_.transform.Translate(-(Vector3.up) * Time.deltaTime * this.cameraUp);
			
			this.cameraRight = 0;
			this.cameraUp = 0;
			Screen.showCursor = false;
		}
		else Screen.showCursor = true;
		
		if(this.cameraRight > 50) this.cameraRight = 50;
		if(this.cameraRight < -50) this.cameraRight = -50;
		
		// Decay applies only when no key drives this axis: from 50, ten frames leave about 21.7.
		if(!moveHor) this.cameraRight *= 0.92f;
		camera_.transform.Translate(-(Vector3.right) * Time.deltaTime * this.cameraRight);
		
		if(this.cameraUp > 50) this.cameraUp = 50;
		if(this.cameraUp < -50) this.cameraUp = -50;
		
		if(!moveVert) this.cameraUp *= 0.92f;
		camera_.transform.Translate(-(Vector3.up) * Time.deltaTime * this.cameraUp);
		
		this.Limits();
		
		// Stored last so that the next frame's drag delta is measured from here.
		this.oldMousePosition = Input.mousePosition;
	}
	
	public virtual void Limits ()
	{
		// Hitting any edge also stops both velocities, so the camera doesn't keep pushing into it.
		if(base.transform.position.x < this.limitX.x){
			base.transform.position = new Vector3(limitX.x, base.transform.position.y, base.transform.position.z);
			this.cameraRight = 0;
			this.cameraUp = 0;
		}
		
		if(base.transform.position.x > this.limitX.y){
			base.transform.position = new Vector3(limitX.y, base.transform.position.y, base.transform.position.z);
			this.cameraRight = 0;
			this.cameraUp = 0;
		}
		
		if(base.transform.position.z < this.limitY.x){
			base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y, limitY.x);
			this.cameraRight = 0;
			this.cameraUp = 0;
		}
		
		if(base.transform.position.z > this.limitY.y){
			base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y, limitY.y);
			this.cameraRight = 0;
			this.cameraUp = 0;
		}
		
		// Rotation and height are reset on every call, so only x and z ever change.
		base.transform.eulerAngles = new Vector3(50,45,0);
		base.transform.position = new Vector3(base.transform.position.x, 15, base.transform.position.z);
	}
}
