/*
 * Counts collected coins in two places: the static CoinQut, which Start resets for each run, and
 * the persistent MemoryPlay preference, which keeps a running total.
 */
using System;
using UnityEngine;

[Serializable]
public class CoinCollect : MonoBehaviour
{
	[NonSerialized] public static int CoinQut;

	public GameObject CoinEffect;

	
	public virtual void Start()
	{
		CoinQut = 0;
	}
	
	public virtual void Update()
	{

	}
	
	public virtual void OnTriggerEnter( Collider col  )
	{
		if ( col.gameObject.tag == "Coin" )
		{
			CoinQut++;
			PlayerPrefs.SetInt("MemoryPlay", PlayerPrefs.GetInt("MemoryPlay") + 1);
			// Destroy takes effect at the end of the frame, so col.transform can still be read on
			// the next line.
			Destroy(col.gameObject);
			Instantiate(CoinEffect, col.transform.position, CoinEffect.transform.rotation);
		}
		Debug.Log(string.Empty + PlayerPrefs.GetInt("MemoryPlay"));
	}
}
