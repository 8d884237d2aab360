using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class enableRenererScript : MonoBehaviour
{
	
	public MeshRenderer meshRenderer_;

	public virtual void Start ()
	{
		// This is skipped when no renderer is assigned.
		if(this.meshRenderer_) this.meshRenderer_.enabled = true;
	}
}
