/*
 * On its first Update, spawns one random ground prefab (index 0 to 7) at InstPoint, which keeps
 * its default value, the origin. It then sets PlayerSpawn.InstPlayer so that the player is spawned
 * next.
 */
using System;
using UnityEngine;

[Serializable]
public class GroundInsta : MonoBehaviour
{
	public GameObject[] MapGrounds;

	private Vector3 InstPoint;

	public int RandomNumperGround;

	public bool InstGround;

	public GroundInsta()
	{
		InstGround = true;
	}
	
	public virtual void Update()
	{
		RandomNumperGround = UnityEngine.Random.Range(0, 8);
		if ( InstGround )
		{
			Instantiate(MapGrounds[RandomNumperGround], InstPoint, Quaternion.identity);
			PlayerSpawn.InstPlayer = true;
			InstGround = false;
		}
	}
}
