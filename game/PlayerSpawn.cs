/*
 * Each time InstPlayer is set, spawns the PlayerPrefabs entry chosen by the PlayerOwner preference
 * at i's position and rotation, then clears the flag so only one player is spawned.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerSpawn : MonoBehaviour
{
	public GameObject[] PlayerPrefabs;

	public int PlayerNumper;

	[NonSerialized] public static bool InstPlayer;

	public Transform i;

	
	public virtual void Update()
	{
		if ( InstPlayer )
		{
			PlayerNumper = PlayerPrefs.GetInt("PlayerOwner");
			Instantiate(PlayerPrefabs[PlayerNumper], i.position, i.rotation);
			InstPlayer = false;
		}
	}
}
