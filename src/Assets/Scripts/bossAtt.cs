/*
 * Fires a bossBullet on a cooldown once the health passed in through getbhp is 19 or lower; bossHp
 * sends that value every frame.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class bossAtt : MonoBehaviour
{
    public float cooldown = 2f;
    public Camera bossCam;
    public GameObject bossBullet;
    int bossHp;
    float timespan;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(bossHp <= 19 && Time.time > timespan){
            // Screen point (0,0) is the view's bottom-left corner, taken 20 units deep.
            Vector3 attSpot = bossCam.ScreenToWorldPoint(new Vector3(0,0,20));
            Instantiate(bossBullet, attSpot, Quaternion.identity);
            // With cooldown 2 and a shot at time 10, the next shot can come after time 12.
            timespan = Time.time + cooldown;
        }
    }

    public void getbhp(int actbHP){
        bossHp = actbHP;
    }
}
