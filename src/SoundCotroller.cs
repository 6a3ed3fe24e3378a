/*
 * The game's one sound object: plays each scene's music track, looping, on its first AudioSource
 * and each sound effect once on its second, over the music. Clips are found by name in clips. The
 * first one is kept across level loads and a later scene's copy removes itself, so the music
 * carries on and an effect played just before a load is not cut off.
 */
using UnityEngine;

public class SoundCotroller : MonoBehaviour {
    public static SoundCotroller controller;
    public AudioClip[] clips;
    private AudioSource music;
    private AudioSource effects;

    // Set in Awake, because every scene's Start reaches the controller.
	void Awake () {
        if (controller != null)
        {
            Destroy(gameObject);
            return;
        }
        controller = this;
        DontDestroyOnLoad(this);
        AudioSource[] sources = GetComponents<AudioSource>();
        music = sources[0];
        music.loop = true;
        effects = sources[1];
	}

    public void PlayMusic(string name)
    {
        music.clip = Clip(name);
        music.Play();
    }

    public void setVolume(float volume)
    {
        music.volume = volume;
    }

    public void PlayEffect(string name)
    {
        effects.clip = Clip(name);
        effects.Play();
    }

    private AudioClip Clip(string name)
    {
        foreach (AudioClip clip in clips)
        {
            if (clip.name == name)
            {
                return clip;
            }
        }
        return null;
    }
}
