/*
 * Plays "open" on the object tagged SF_Door1 when any collider enters this trigger and "close"
 * when one leaves, and sounds the opening clip from this object.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;

[Serializable]
public partial class door1 : MonoBehaviour
{
	public AudioClip opening;

	public virtual IEnumerator OnTriggerEnter(Collider obj)
	{
		GameObject thedoor = GameObject.FindWithTag("SF_Door1");
		thedoor.GetComponent<Animation>().Play("open");
		GetComponent<AudioSource>().clip = opening;
		GetComponent<AudioSource>().Play();
		// Unity runs this handler as a coroutine, so the clip is cut off three seconds in, however
		// long it is.
		yield return new WaitForSeconds(3);
		GetComponent<AudioSource>().Stop();
	}

	public virtual void OnTriggerExit(Collider obj)
	{
		GameObject go = GameObject.FindWithTag("SF_Door1");
		go.GetComponent<Animation>().Play("close");
	}

	public virtual void Main()
	{
	}
}
