/*
 * Holds the audio sources and clips that GameManager plays through the static Instance, which
 * Awake sets; GamePlayBgSound loads the gameplay music into the music source, marks it looping and
 * starts it.
 */
using UnityEngine;

/// <summary>
/// Holds the game's audio sources and clips.
/// </summary>
public class SoundManager : MonoBehaviour {
    public static SoundManager Instance;
    public AudioSource musicSource;
    public AudioSource effectsSource;
    public AudioSource loopSource;
    public AudioClip gamePlayMusic;
    public AudioClip buttonClick;
    public AudioClip clockTick;

    void Awake()
    {
        Instance = this;
    }

    public void GamePlayBgSound()
    {
        musicSource.clip = gamePlayMusic;
        musicSource.loop = true;
        musicSource.Play();
    }
}
