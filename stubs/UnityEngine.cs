// Stand-in for the Unity engine: just the members that the door scripts and their host call,
// holding plain state. No engine runs here: nothing renders, animates or sounds.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Collider : Component
	{
	}

	public class GameObject
	{
		private static List<GameObject> scene = new List<GameObject>();
		private List<Component> components = new List<Component>();
		public string tag;

		public GameObject()
		{
			scene.Add(this);
		}

		// The newest object with the tag, so that a scene set up again is found rather than an older one.
		public static GameObject FindWithTag(string tag)
		{
			return scene.FindLast(go => go.tag == tag);
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}
	}

	public class Animation : Component
	{
		private string playing;

		public bool Play(string animation)
		{
			playing = animation;
			// This stub always returns true. Unity returns false when the Animation has no clip of
			// that name.
			return true;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}

	public class AudioClip
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class WaitForSeconds
	{
		// Unity keeps this to itself; here the host reads it to advance its clock.
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
