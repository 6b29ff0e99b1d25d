/*
 * Checks each door script against the UnityEngine classes here: both tests loop over the nine
 * scripts, give each a fresh scene through SetUp and call its trigger methods through dynamic. The
 * enter test steps the coroutine by hand, expecting one three-second wait with the sound playing
 * and then silence.
 */
using System;
using System.Collections;
using UnityEngine;
using Xunit;

public class DoorTests
{
	private static readonly Type[] scripts = { typeof(door), typeof(door1), typeof(door2), typeof(door3), typeof(door4), typeof(door5), typeof(door6), typeof(door7), typeof(door8) };
	/// <summary>
	/// Paired with scripts by index, so both arrays must keep the same order and length.
	/// </summary>
	private static readonly string[] tags = { "SF_Door", "SF_Door1", "SF_Door2", "SF_Door3", "SF_Door4", "SF_Door5", "SF_Door6", "SF_Door7", "SF_Door8" };

	// The menu scene as Unity would load it: the tagged door with its Animation, the trigger with the script and its AudioSource.
	private static dynamic SetUp(int index, out Animation animation, out AudioSource sound)
	{
		GameObject thedoor = new GameObject();
		thedoor.tag = tags[index];
		animation = (Animation)thedoor.AddComponent(typeof(Animation));
		GameObject trigger = new GameObject();
		dynamic script = trigger.AddComponent(scripts[index]);
		sound = (AudioSource)trigger.AddComponent(typeof(AudioSource));
		return script;
	}

	[Fact]
	public void EnteringOpensTheTaggedDoorAndPlaysTheOpeningSoundForThreeSeconds()
	{
		for (int index = 0; index < scripts.Length; index++)
		{
			dynamic script = SetUp(index, out Animation animation, out AudioSource sound);
			AudioClip opening = new AudioClip();
			script.opening = opening;

			IEnumerator routine = script.OnTriggerEnter(new Collider());
			// The first step runs up to the wait, when the door opens and the sound starts.
			Assert.True(routine.MoveNext());
			Assert.True(animation.IsPlaying("open"), tags[index]);
			Assert.Same(opening, sound.clip);
			Assert.True(sound.isPlaying);
			Assert.Equal(3, ((WaitForSeconds)routine.Current).seconds);
			// The second step resumes after the wait and ends the routine, stopping the sound.
			Assert.False(routine.MoveNext());
			Assert.False(sound.isPlaying);
		}
	}

	[Fact]
	public void LeavingClosesTheTaggedDoor()
	{
		for (int index = 0; index < scripts.Length; index++)
		{
			dynamic script = SetUp(index, out Animation animation, out _);

			script.OnTriggerExit(new Collider());
			Assert.True(animation.IsPlaying("close"), tags[index]);
		}
	}
}
