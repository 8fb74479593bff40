/*
 * Casts the eSki prefab at the eSpot object when E is pressed, then blocks recasts for cooldown
 * seconds; each frame the ready flag goes to the skillAni found in Awake.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class eSkill : MonoBehaviour
{
    public float cooldown = 6f;
    public GameObject eSki;
    float timespan;
    bool isact, isDes;
    skillAni skillAni;

    // Start is called before the first frame update
    void Start()
    {
        isact = true;
    }

    // Update is called once per frame
    void Update()
    {
        skillAni.getact(isact);
        if(Time.time > timespan){
            isact = true;
            if(Input.GetKeyDown(KeyCode.E)){
            // The object is looked up by name on each cast, so an object named eSpot must exist in
            // the scene.
            Vector3 eSpot = GameObject.Find("eSpot").transform.position;
            Instantiate(eSki, eSpot,Quaternion.identity);
            timespan = Time.time + cooldown;
            isact = false;
 
            }
        }
    }
    public void OnTriggerEnter2D(Collider2D collision){
        isDes = true;    
    }

    void Awake(){
        skillAni = FindObjectOfType<skillAni>();
    }
}
