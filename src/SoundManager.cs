/*
 * Plays looping background music on one audio source and one-shot clicks on the other; Awake
 * stores the instance in the static field, so whichever SoundManager awoke last is the one reached
 * through Instance.
 */
using UnityEngine;

// Plays the background music and the button clicks.
public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;

    public AudioClip MMSound;
    public AudioClip BtnClick;

    public AudioSource BGSource;
    public AudioSource BtnSource;

    void Awake()
    {
        Instance = this;
    }

    public void PlayBG(AudioClip clip, float volume)
    {
        BGSource.clip = clip;
        BGSource.volume = volume;
        BGSource.loop = true;
        BGSource.Play();
    }

    public void PlayBtnClick(AudioClip clip)
    {
        BtnSource.PlayOneShot(clip);
    }
}
