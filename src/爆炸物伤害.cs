/*
 * Zeroes the health of the tagged objects it overlaps and lasts 0.1 seconds. A hit on a bottle,
 * the player or a creature also destroys it at once.
 */
using UnityEngine;

public class 爆炸物伤害 : MonoBehaviour
{
    void Update()
    {
        // The first call already schedules removal 存在时间 later, so the object ends about 0.1
        // seconds after its first frame.
        Destroy(gameObject,存在时间);
    }

    float 存在时间=0.1f;
    private void OnTriggerStay(Collider other)
    {
        if(other.gameObject.tag == "瓶子")
        {
            other.GetComponent<可破坏的物品>().耐久度 = 0;
            Destroy( gameObject);
        }
        else if (other.gameObject.tag == "Player")
        {
            other.GetComponent<玩家hp>().hp = 0;
            Destroy(gameObject);
        }
        else if(other.gameObject.tag == "生物")
        {

            other.GetComponent<死亡布娃娃>().hp = 0;
            other.gameObject.GetComponent<身体>().hp = 0;
            Destroy(gameObject);
        }
        else if(other.gameObject.tag == "身体")
        {
            other.gameObject.GetComponent<身体>().hp = 0;
            other.gameObject.GetComponent<头部>().hp = 0;
        }
        else if (other.gameObject.tag == "南瓜身体")
        {
            other.gameObject.GetComponent<身体>().hp = 0;
            other.gameObject.GetComponent<头部>().hp = 0;
        }
        else if (other.gameObject.tag == "苹果身体")
        {
            other.gameObject.GetComponent<身体>().hp = 0;
            other.gameObject.GetComponent<头部>().hp = 0;
        }
        else if (other.gameObject.tag == "玉米身体")
        {
            other.gameObject.GetComponent<身体>().hp = 0;
            other.gameObject.GetComponent<头部>().hp = 0;
        }
        else if (other.gameObject.tag == "机器身体")
        {
            other.gameObject.GetComponent<身体>().hp = 0;
            other.gameObject.GetComponent<头部>().hp = 0;
        }
    }
}
