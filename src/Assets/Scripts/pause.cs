/*
 * Escape opens the pause screen and freezes the game by setting Time.timeScale to 0; resume hides
 * it and restores 1, and menuReturn loads scene retMenu. Each frame the paused flag goes to the
 * attack script found in Awake, so clicks spawn nothing while paused.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.SceneManagement;

public class pause : MonoBehaviour
{
    public GameObject pauseScreen;
    public int retMenu;
    bool currentState;
    attack attack;

    void Start()
    {
        pauseScreen.SetActive(false);
        currentState = false;
    }

    // Update is called once per frame
    void Update()
    {
        attack.isPause(currentState);
        if (Input.GetKeyDown(KeyCode.Escape) && currentState == false){
            pauseScreen.SetActive(true);
            Time.timeScale = 0f;
            currentState = true;
        }          
    }

    void Awake(){
        attack = FindObjectOfType<attack>();
    }

    public void resume(){
        pauseScreen.SetActive(false);
        currentState = false;
        Time.timeScale = 1f;
    }

    public void menuReturn(){
        SceneManager.LoadScene(retMenu);
    }
}
