/*
 * Spins the object by rot degrees per second about its x, y and z Euler angles, applying each axis
 * one after another.
 */
using UnityEngine;

[System.Serializable]
public class rotateScript : MonoBehaviour {

public Vector3 rot;

public void Start () {

}

public void Update () {

Vector3 angles = transform.eulerAngles;
angles.x+= rot.x*Time.deltaTime;
transform.eulerAngles = angles;
angles = transform.eulerAngles;
angles.y+= rot.y*Time.deltaTime;
transform.eulerAngles = angles;
angles = transform.eulerAngles;
angles.z+= rot.z*Time.deltaTime;
transform.eulerAngles = angles;

}

}
