/*
 * While GameControl.YouHaveMagnitcNow is set and the object tagged Player is within 15 units,
 * turns this object toward the player and sets its rigidbody velocity toward the player at Speed.
 */
using System;
using UnityEngine;

[Serializable]
public class Magntic : MonoBehaviour
{
	public GameObject other;

	public float PlayerDistince;

	public bool CanMagnitcNow;

	public int Speed;

	public Magntic()
	{
		Speed = 10;
	}
	
	public virtual void Start()
	{

	}
	
	public virtual void Update()
	{
		other = GameObject.FindWithTag("Player");
		CanMagnitcNow = GameControl.YouHaveMagnitcNow;
		if ( other != null )
		{
			PlayerDistince = Vector3.Distance(other.transform.position, transform.position);
		}
		if ( CanMagnitcNow && (PlayerDistince <= 15) )
		{
			transform.LookAt(other.transform);
			GetComponent<Rigidbody>().velocity = transform.forward * Speed;
		}
	}
}
