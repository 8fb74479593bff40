/*
 * Plays the background track from Start and applies the volume set by currentVol each frame,
 * starting at 0.05; once status reports death, playback is stopped.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class music : MonoBehaviour
{
    public AudioSource AudioSource;
    float vol;
    bool isDead;

    void Start()
    {
        vol = 0.05f;
        AudioSource.Play();
        isDead = false;
    }

    // Update is called once per frame
    void Update()
    {
        AudioSource.volume = vol;

        if(isDead){
            AudioSource.Stop();
        } 
    }

    public void currentVol(float volume){
        vol = volume;
    }

    public void status(bool curStat){
        isDead = curStat;
    }
}
