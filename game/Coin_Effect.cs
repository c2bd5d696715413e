/*
 * A short-lived coin pickup effect. On spawn it plays the coin sound through the AudioSource of
 * the shared SoundEffect object and tilts itself at random. It then removes itself about 0.05
 * seconds later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Coin_Effect : MonoBehaviour
{
	public AudioClip CoinSoundEffect;

	public GameObject ObjectSoundEffect;

	public virtual void Start()
	{
		ObjectSoundEffect = GameObject.Find("SoundEffect");
		ObjectSoundEffect.GetComponent<AudioSource>().PlayOneShot(CoinSoundEffect);
		// Turns the effect a random 1 to 179 degrees about its z axis.
		var angle= UnityEngine.Random.Range(1, 180);
		transform.rotation *= Quaternion.Euler(0, 0, angle);
	}
	
	public virtual void Update()
	{
		StartCoroutine(DestroyThis());
	}
	
	public virtual IEnumerator DestroyThis()
	{
		yield return new WaitForSeconds(0.05f);
		Destroy(gameObject);
	}
}
