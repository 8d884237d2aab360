/*
 * Sets cantPlace from collision callbacks, true while touching anything. Timer counts consecutive
 * frames the object has stayed still, and resets on any movement or whenever the height is above
 * 1000.
 */
using UnityEngine;

[System.Serializable]
public class objectColliderScript : MonoBehaviour
{
	public bool cantPlace;
	public int timer;
	private Vector3 oldPos;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (oldPos == transform.position)
		{
			timer++;
		}
		if (!((transform.position.y <= 1000)))
		{
			timer = 0;
		}
		if (oldPos != transform.position)
		{
			timer = 0;
		}
		oldPos = transform.position;
	}
	
	public virtual void OnCollisionEnter(Collision collisionInfo)
	{
		cantPlace = true;
	}
	
	public virtual void OnCollisionStay(Collision collisionInfo)
	{
		cantPlace = true;
	}
	
	public virtual void OnCollisionExit(Collision collisionInfo)
	{
		cantPlace = false;
	}
}
