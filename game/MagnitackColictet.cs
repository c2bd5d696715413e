/*
 * On player contact, turns on GameControl.YouHaveMagnitcNow with a 10-second cooldown and removes
 * this pickup.
 */
using System;
using UnityEngine;

[Serializable]
public class MagnitackColictet : MonoBehaviour
{
	public virtual void Start()
	{

	}
	
	public virtual void Update()
	{

	}
	
	public virtual void OnTriggerEnter( Collider col  )
	{
		if ( col.gameObject.tag == "Player" )
		{
			GameControl.YouHaveMagnitcNow = true;
			GameControl.colDownMagnitc = 10;
			Destroy(gameObject);
		}
	}
}
