/*
 * Draws a floating red "-amount$" label that rises from its spawn point, grows in, fades during
 * its last second and is destroyed after two seconds. Update moves it and caches its screen
 * position, and RenderGUI draws from that cached value using mS_ helpers.
 */
using UnityEngine;

[System.Serializable]
public class flyingMoneyScript : MonoBehaviour
{
	private mainScript mS_;
	private GameObject camera_;
	private Vector3 screenPos;
	/// <summary>
	/// Seconds left to live; during the final second it also serves as the label's alpha.
	/// </summary>
	private float timer = 2f;
	private float size;
	public int amount;


	public virtual void  Start (){
		mS_ = (mainScript) GameObject.Find("Main").GetComponent(typeof(mainScript));
		camera_ = GameObject.Find("Camera");
		var position = transform.position;
		position.y = transform.position.y +1;
		transform.position = position;
	}

	public virtual void  Update (){
		screenPos = camera_.camera.WorldToScreenPoint(transform.position);

		// move up! tratata
		var position = transform.position;
		position.y = transform.position.y + Time.deltaTime*2;
		transform.position = position;

		timer -= Time.deltaTime;
		if( timer <= 0) {
			Destroy(gameObject);
		}
	}

	public virtual void  RenderGUI (){
		// A negative z means the point is behind the camera.
		if( screenPos.z < 0) {
			return;
		}

		if( mS_.menuState != 0 && mS_.menuState != 2){
			return;
		}

		// fade out
		if( timer < 1f) {
			var a = timer;
			mS_.SetColor( new Color(1f, 1f, 1f, a));
		}else{
			mS_.SetColor( Color.white);
		}

		// change size!
		size += Time.deltaTime* 30;
		if( size > 24) {
			size = 24;
		}
		
		var w = 100;
		
		// Screen points count up from the bottom but GUI rects count down from the top, so the y
		// is flipped with Screen.height.
		Rect r = new Rect(screenPos.x- w *0.5f, Screen.height-screenPos.y -size *0.5f, w, 		size);
		mS_.TextCenter( r, "-" + mS_.GetMoney( amount) + "$", 20, true, Color.red, Color.black);


		mS_.SetColor( Color.white);
	}

	public virtual void Main() {}
}
