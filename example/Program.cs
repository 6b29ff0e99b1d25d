// Does Unity's part for the door scripts named on the command line: sets up the menu scene's
// objects, fires the trigger messages by name and runs the coroutine on a clock.
using System;
using System.Collections;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		foreach (string name in args)
		{
			// Resolves the name in the assembly holding door; unknown names and types that are not
			// MonoBehaviours are reported and skipped.
			Type script = typeof(door).Assembly.GetType(name);
			if (script == null || !script.IsSubclassOf(typeof(MonoBehaviour)))
			{
				Console.WriteLine(name + ": no door script");
				continue;
			}
			GameObject thedoor = new GameObject();
			// The tag is built from the name, so door3 gives SF_Door3 and door gives SF_Door.
			thedoor.tag = "SF_D" + name.Substring(1);
			Animation animation = (Animation)thedoor.AddComponent(typeof(Animation));
			GameObject trigger = new GameObject();
			Component behaviour = trigger.AddComponent(script);
			AudioSource sound = (AudioSource)trigger.AddComponent(typeof(AudioSource));
			// The opening clip is set before the trigger fires, as the scene would supply it.
			script.GetField("opening").SetValue(behaviour, new AudioClip());
			object[] other = { new Collider() };

			float clock = 0;
			IEnumerator routine = (IEnumerator)script.GetMethod("OnTriggerEnter").Invoke(behaviour, other);
			// Reports before advancing the clock, so a single three-second wait gives lines at 0s
			// and then 3s.
			while (routine.MoveNext())
			{
				Report(name, clock, animation, sound);
				clock += ((WaitForSeconds)routine.Current).seconds;
			}
			Report(name, clock, animation, sound);
			script.GetMethod("OnTriggerExit").Invoke(behaviour, other);
			Report(name, clock, animation, sound);
		}
	}

	private static void Report(string name, float clock, Animation animation, AudioSource sound)
	{
		// Animation keeps only the last name played, so at most one of open and close reports
		// true.
		string playing = animation.IsPlaying("open") ? "open" : animation.IsPlaying("close") ? "close" : "none";
		Console.WriteLine(name + " at " + clock + "s: door plays " + playing + ", opening sound " + (sound.isPlaying ? "playing" : "stopped"));
	}
}
