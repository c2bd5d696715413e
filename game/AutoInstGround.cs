/*
 * When the player enters this trigger, it spawns a randomly picked MapGrounds prefab at PointInst.
 * When the player leaves the trigger, it destroys the object that carries this script.
 */
using System;
using UnityEngine;

[Serializable]
public class AutoInstGround : MonoBehaviour
{
	public GameObject[] MapGrounds;

	public Transform PointInst;

	public int RandomNumperGround;

	
	public virtual void Start()
	{

	}
	
	public virtual void Update()
	{
		// Random.Range with integers excludes the upper bound, so the index is 0 to 8.
		RandomNumperGround = UnityEngine.Random.Range(0, 9);
	}
	
	public virtual void OnTriggerEnter( Collider col  )
	{
		if ( col.gameObject.tag == "Player" )
		{
			Instantiate(MapGrounds[RandomNumperGround], PointInst.position, Quaternion.identity);
		}
	}
	
	public virtual void OnTriggerExit( Collider col  )
	{
		if ( col.gameObject.tag == "Player" )
		{
			Destroy(gameObject);
		}
	}
}
