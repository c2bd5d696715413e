/*
 * Removes its game object about one second after its first Update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EffectFool : MonoBehaviour
{
	public virtual void Update()
	{
		StartCoroutine(DestroyThis());
	}
	
	public virtual IEnumerator DestroyThis()
	{
		yield return new WaitForSeconds(1);
		Destroy(gameObject);
	}
}
