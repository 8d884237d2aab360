/*
 * Scrolls the object's main texture by speedX and speedY offset units per second. Each frame it
 * fetches the renderer's material again and shifts the x offset, then the y offset.
 */
using UnityEngine;

[System.Serializable]
public class scrollTextureScript : MonoBehaviour {

	private Material myMaterial;

	public float speedX;
		
	public float speedY;
		
	public void Start()
	{
		myMaterial = gameObject.renderer.material;
	}

	public void Update ()
	{
		myMaterial = gameObject.renderer.material;
		
		Vector2 offset = myMaterial.mainTextureOffset;
		offset.x += Time.deltaTime * speedX;
		myMaterial.mainTextureOffset = offset;
		offset = myMaterial.mainTextureOffset;
		offset.y += Time.deltaTime * speedY;
		myMaterial.mainTextureOffset = offset;
	}	

}
