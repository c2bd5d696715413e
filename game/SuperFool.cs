/*
 * On player contact, turns on GameControl.ActiveSuperFool with a 10-second cooldown, plays its
 * sound through the SoundEffect object found in Start, and removes itself.
 */
using System;
using UnityEngine;

[Serializable]
public class SuperFool : MonoBehaviour
{
	public AudioClip FoolSoundEffect;

	public GameObject ObjectSoundEffect;

	public virtual void Start()
	{
		ObjectSoundEffect = GameObject.Find("SoundEffect");
	}
	
	public virtual void Update()
	{

	}
	
	public virtual void OnTriggerEnter( Collider col  )
	{
		if ( col.gameObject.tag == "Player" )
		{
			GameControl.ActiveSuperFool = true;
			GameControl.colDownFool = 10;
			ObjectSoundEffect.GetComponent<AudioSource>().PlayOneShot(FoolSoundEffect);
			Destroy(gameObject);
		}
	}
}
