// Stand-in for the Unity engine: nothing is heard; each sound and mixer level is printed as it happens.
using System;
using System.Collections.Generic;
using UnityEngine.Audio;

namespace UnityEngine {
	public class AudioClip : Object {
		public readonly float length;

		public AudioClip(string name, float length) {
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public float volume = 1.0f;
		public AudioMixerGroup outputAudioMixerGroup;

		public void Play() {
			PlayOneShot(clip);
		}

		/// <summary>
		/// volumeScale and volume are ignored here; Unity scales the clip's loudness by both.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale = 1.0f) {
			Console.WriteLine("sound " + clip.name + (outputAudioMixerGroup == null ? "" : " " + outputAudioMixerGroup.name));
		}
	}
}

namespace UnityEngine.Audio {
	public class AudioMixerGroup : Object {
	}

	public class AudioMixer : Object {
		readonly Dictionary<string, float> values = new Dictionary<string, float>();

		public bool SetFloat(string name, float value) {
			values[name] = value;
			Console.WriteLine("mixer " + name + " " + value);
			return true;
		}

		public bool GetFloat(string name, out float value) {
			return values.TryGetValue(name, out value);
		}
	}
}
