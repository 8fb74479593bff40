/*
 * Drives the main menu: start swaps the menu panel for the difficulty panel, and easy, medium or
 * hard store an offset in the static diffNumber before loading scene begin. The static field
 * outlives the scene load, which is how hpSystem reads it when enemies start.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.SceneManagement;

public class menuButtons : MonoBehaviour
{
    public int begin = 1;
    public GameObject menuScreen, diffScreen;
    public static int diffNumber;
    hpSystem hpSystem;

    // Start is called before the first frame update
    void Start()
    {
        diffScreen.SetActive(false);
        menuScreen.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void start(){
        menuScreen.SetActive(false);
        diffScreen.SetActive(true);
    }

     public void easy(){
        diffNumber = -2;
        SceneManager.LoadScene(begin);
    }

    public void medium(){
        diffNumber = 0;
        SceneManager.LoadScene(begin);
    }
    public void hard(){
        diffNumber = 5;
        SceneManager.LoadScene(begin);
    }

    void Awake(){
        hpSystem = FindObjectOfType<hpSystem>();
    }
}
