/*
 * Keeps player health and coin count, lowering health by 1 or 3 on enemyHits or enemyHits3
 * triggers and counting coin triggers, with each change pushed to heartnum for display. Every
 * frame the dead flag goes to music and attack, and health at zero or below freezes time and shows
 * the death screen. Touching an end trigger also freezes time and shows the end screen; respawn
 * reloads scene restart.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.SceneManagement;

public class playerHpSystem : MonoBehaviour
{
    public int restart = 1;
    public int hp;
    public GameObject deathSceen, endScreen;
    int activehp, coinCount;
    bool isDead;
    heartnum heartnum;
    attack attack;
    music music;

    void Start()
    {   
        // Time.timeScale persists across scene loads, so a reload after death or pause would
        // otherwise stay frozen.
        Time.timeScale = 1f;
        activehp = hp;
        heartnum.gethp(activehp);

        coinCount = 0;
        heartnum.getcoin(coinCount);

        deathSceen.SetActive(false);
        endScreen.SetActive(false);

        isDead = false;
    }
    void Update()
    {
        music.status(isDead);
        attack.isdead(isDead);
        if(activehp <= 0){
            isDead = true;
            Time.timeScale = 0f;
            deathSceen.SetActive(true);
        }       
    }

    public void OnTriggerEnter2D(Collider2D collision){
        if (collision.gameObject.CompareTag("enemyHits")) {
            activehp--;
            heartnum.gethp(activehp);
        }
    
        if (collision.gameObject.CompareTag("enemyHits3")) {
            activehp -= 3;
            heartnum.gethp(activehp);
        }

        if (collision.gameObject.CompareTag("coin")) { 
        coinCount++;
        heartnum.getcoin(coinCount);
    }

     if (collision.gameObject.CompareTag("end")) { 
        isDead = true;
        Time.timeScale = 0f;
        endScreen.SetActive(true);
    }
    
    }

    void Awake(){
        heartnum = FindObjectOfType<heartnum>();
        attack = FindObjectOfType<attack>();
        music = FindObjectOfType<music>();
    }

    public void respawn(){
        SceneManager.LoadScene(restart);
    }
}
