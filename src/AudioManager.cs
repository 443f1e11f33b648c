/*
 * Plays one looped music source and one source for overlapping one-shot sounds, both added to a
 * lazily created object, loading each clip from Resources by the enum member's name. The mute flag
 * is stored in PlayerPrefs as 1 or 0 under MusicMute, read in Awake and written by MuteAllSound,
 * and always applies to both sources together.
 */
using UnityEngine;

public enum AudioSoundType
{
    bg,
    goods_get,
    mama_xiexie,
    mama_baga,
}

/// <summary>
/// Plays the music and the sounds, clips by name. Muting is saved.
/// </summary>
public class AudioManager : MonoBehaviour
{
    static AudioManager instance;

    AudioSource music;
    AudioSource sound;

    public static AudioManager Instance
    {
        get
        {
            if (instance == null)
            {
                // AddComponent on this new, active object runs Awake at once, so both sources
                // exist before the instance is returned.
                instance = new GameObject("AudioManager").AddComponent<AudioManager>();
            }
            return instance;
        }
    }

    public bool MusicMute
    {
        get { return PlayerPrefs.GetInt("MusicMute") == 1; }
    }

    void Awake()
    {
        music = gameObject.AddComponent<AudioSource>();
        music.loop = true;
        sound = gameObject.AddComponent<AudioSource>();
        music.mute = sound.mute = MusicMute;
    }

    public void MuteAllSound(bool isMute)
    {
        PlayerPrefs.SetInt("MusicMute", isMute ? 1 : 0);
        music.mute = sound.mute = isMute;
    }

    public void PlayMusic(AudioSoundType type)
    {
        // Adding the enum to the prefix uses the member's name, so goods_get loads
        // Audio/goods_get.
        music.clip = Resources.Load<AudioClip>(UtilPath.audio + type);
        music.Play();
    }

    public void PlayTempSound(AudioSoundType type)
    {
        sound.PlayOneShot(Resources.Load<AudioClip>(UtilPath.audio + type));
    }
}
