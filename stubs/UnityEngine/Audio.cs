// Stand-in for UnityEngine's AudioSource and AudioClip and UnityEngine.Audio's mixer types.
// Plain holders: they keep what is set and play no sound.
using System.Collections.Generic;
using UnityEngine.Audio;

namespace UnityEngine {

public class AudioClip : Object {}

public class AudioSource : Behaviour {
	public AudioClip clip { get; set; }
	public float volume { get; set; } = 1;
	public float pitch { get; set; } = 1;
	public bool loop { get; set; }
	public float spatialBlend { get; set; }
	public float reverbZoneMix { get; set; } = 1;
	public AudioMixerGroup outputAudioMixerGroup { get; set; }
	public bool isPlaying { get; private set; }
	public void Play() { isPlaying = clip != null; }
	public void PlayOneShot(AudioClip clip, float volumeScale = 1) {} // plays no sound
}
}

namespace UnityEngine.Audio {

public class AudioMixer : Object {
	readonly Dictionary<string, float> values = new Dictionary<string, float>();
	public AudioMixerSnapshot[] snapshots { get; private set; } = new AudioMixerSnapshot[0];
	public float[] snapshotWeights { get; private set; } = new float[0];
	public bool SetFloat(string name, float value) { values[name] = value; return true; }
	public bool GetFloat(string name, out float value) => values.TryGetValue(name, out value);
	public void TransitionToSnapshots(AudioMixerSnapshot[] snapshots, float[] weights, float timeToReach) {
		this.snapshots = (AudioMixerSnapshot[])snapshots.Clone(); snapshotWeights = (float[])weights.Clone();
	}
}

public class AudioMixerGroup : Object {
	AudioMixer mixer;
	// every group belongs to a mixer; a blank one stands in until one is set
	public AudioMixer audioMixer { get => mixer ??= new AudioMixer(); set => mixer = value; }
}

public class AudioMixerSnapshot : Object {}
}
