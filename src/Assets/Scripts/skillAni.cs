using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class skillAni : MonoBehaviour
{
    public Sprite on, off;
    bool isact;
 
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Shows on while the E skill is ready and off during its cooldown, as set by eSkill.
        if(isact){
            gameObject.GetComponent<SpriteRenderer>().sprite = on;
        }
        if(!isact){
            gameObject.GetComponent<SpriteRenderer>().sprite = off;
        }
    }

    public void getact(bool actbol){
        isact = actbol;
    }
}
