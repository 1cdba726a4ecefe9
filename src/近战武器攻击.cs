/*
 * While a creature overlaps this trigger, it stops the creature's wandering, turns on 攻击玩家, takes
 * 伤害 off its hp and plays 音频. Because this repeats every physics step, 伤害 = 10 over three steps
 * removes 30.
 */
using UnityEngine;

public class 近战武器攻击 : MonoBehaviour
{
    public AudioSource 音频;
    public int 伤害;

    private void OnTriggerStay(Collider other)
    {
        if(other.gameObject.tag == "生物")
        {
            other.gameObject.GetComponent<npc移动>().StopCoroutine("Wait");
            other.gameObject.GetComponent<npc移动>().enabled = false;
            other.gameObject.GetComponent<攻击玩家>().enabled = true;
            other.gameObject.GetComponent<死亡布娃娃>().hp-=伤害;
            音频.Play();
        }
    }
}
