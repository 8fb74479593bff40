using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class music : MonoBehaviour
{
    public AudioSource AudioSource;
    float vol;
    bool isActive;

    void Start()
    {
        vol = 0.05f;
        AudioSource.Play();
        isActive = false;
    }

    // Update is called once per frame
    void Update()
    {
        AudioSource.volume = vol;

        if(isActive){
            AudioSource.Stop();
        } 
    }

    public void currentVol(float volume){
        vol = volume;
    }

    public void status(bool curStat){
        isActive = curStat;
    }
}
