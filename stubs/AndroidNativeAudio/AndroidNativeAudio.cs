// Stand-in for the Android Native Audio plugin (AndroidNativeAudio): sound files are loaded into a native pool
// (load gives a file id) and played with low latency (play gives a stream id). Here a loaded file is the
// stand-in's AudioClip placeholder for that path, and a play goes through the stand-in audio: one kept
// AudioSource plays the clip once.
using System.Collections.Generic;
using UnityEngine;

public static class AndroidNativeAudio
{
    static readonly Dictionary<int, AudioClip> files = new Dictionary<int, AudioClip>();
    static int lastFileId, lastStreamId;
    static AudioSource output;

    // A new pool: the files of the previous one are released. (The count of streams only matters on a device.)
    public static void makePool(int maxStreams = 16) => files.Clear();

    public static int load(string audioFile)
    {
        files[++lastFileId] = Resources.Load<AudioClip>(audioFile);
        return lastFileId;
    }

    // Plays a loaded file; gives its stream id, or -1 (nothing played) for a file that is not loaded.
    public static int play(int fileID, float leftVolume = 1f, float rightVolume = 1f)
    {
        if (!files.TryGetValue(fileID, out var clip))
        {
            Debug.LogWarning($"AndroidNativeAudio: file {fileID} is not loaded, nothing played");
            return -1;
        }
        if (output == null)
        {
            var holder = new GameObject("AndroidNativeAudio");
            Object.DontDestroyOnLoad(holder);
            output = holder.AddComponent<AudioSource>();
        }
        output.PlayOneShot(clip, (leftVolume + rightVolume) / 2f);
        return ++lastStreamId;
    }

    public static void unload(int fileID) => files.Remove(fileID);
}
