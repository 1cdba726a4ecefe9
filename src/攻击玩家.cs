/*
 * Chases the Player-tagged object while 走路 is true and it is in range, and switches to an attack
 * state while the player stays inside this object's trigger. When the player's hp reaches zero, it
 * hands control back to npc移动, sets animator state 4 and disables itself. 近战武器攻击 turns it back on
 * when it lands a hit.
 */
using UnityEngine;


public class 攻击玩家 : MonoBehaviour
{
    bool 走;
    GameObject 玩家;
    public float 速度;
    public float 视野;
    void Start()
    {
        
    }

    bool 走路 = true;
    // Update is called once per frame
    void Update()
    {
        if (走路)
        {
            
            玩家 = GameObject.FindGameObjectWithTag("Player");
            Vector3 targetDir = 玩家.transform.position - transform.position;
            float lookDistance = targetDir.sqrMagnitude;
            gameObject.GetComponent<Animator>().SetBool("走路", true);
            gameObject.GetComponent<Animator>().SetInteger("状态", 1);
            // 视野 is compared with a squared distance, so 视野 = 100 means a chase within 10 units.
            if (lookDistance < 视野)
            {
                gameObject.GetComponent<Animator>().SetInteger("状态", 1);
                // Turns 30% of the remaining angle toward the player each frame, then steps
                // forward along the new facing.
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDir), 0.3f);
                transform.position += transform.forward * 速度 * Time.deltaTime;
            }
            
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            走路 = false;
            gameObject.GetComponent<Animator>().SetInteger("状态", 3);
            if (other.gameObject.GetComponent<玩家hp>().hp <= 0)
            {
                gameObject.GetComponent<npc移动>().StartCoroutine("Wait");
                gameObject.GetComponent<npc移动>().enabled = true;
                gameObject.GetComponent<Animator>().SetInteger("状态", 4);
                走 = true;
                gameObject.GetComponent<攻击玩家>().enabled = false;
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
            }
        }
        
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            gameObject.GetComponent<Animator>().speed = 1;
            走路 = true;
        }
        
    }
}
