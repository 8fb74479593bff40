/*
 * Left clicks spawn the origin prefab at the cursor's world point, except while the flags set
 * through isPause or isdead block it.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class attack : MonoBehaviour
{
    public Camera cam;
    public GameObject origin;
    bool ispau, isDead;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetMouseButtonDown(0) && !ispau && !isDead){
            // Depth 20 places the spawn point 20 units in front of the camera.
            Vector3 attackSpot = cam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,20));
            Instantiate(origin, attackSpot,Quaternion.identity);
        }
    }

    public void isdead(bool getDead){
        isDead = getDead;
    }

    public void isPause(bool getState){
        ispau = getState;
    }
}
