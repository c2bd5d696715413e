/*
 * On player contact, sets GameControl.dubleScore to 10 and colDownDuble to 10 seconds, then
 * removes itself. GameControl's Update then turns the multiplier into 2 until the cooldown runs
 * out.
 */
using System;
using UnityEngine;

[Serializable]
public class DebleScore : MonoBehaviour
{
	private int DubleNumperScore;

	public DebleScore()
	{
		DubleNumperScore = 10;
	}
	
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
			GameControl.dubleScore = DubleNumperScore;
			GameControl.colDownDuble = 10;
			Destroy(gameObject);
		}
	}
}
