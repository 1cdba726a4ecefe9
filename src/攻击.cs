using UnityEngine;
public class 攻击 : MonoBehaviour
{

    public int 伤害 = 5;

    // Start is called before the first frame update
    void Start()
    {

    }
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
            other.gameObject.GetComponent<玩家hp>().hp -= 伤害;
    }
}
