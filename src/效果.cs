/*
 * When a 生物-tagged collider stays in the trigger, it is stored and the Animator is enabled. 死亡
 * then zeroes that creature's 死亡布娃娃 hp, plays 音效 and destroys o, so the trigger must fire before
 * it.
 */
using UnityEngine;
using UnityEngine.Events;
public class 效果 : MonoBehaviour
{
    public AudioSource 音效;
    GameObject 生物;
    public GameObject o;
    public UnityEvent 执行;
    void Start()
    {
        
    }


    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "生物")
        {
            生物 = other.gameObject;
            gameObject.GetComponent<Animator>().enabled = true;
        }
    }
    public void 死亡()
    {

        生物.gameObject.GetComponent<死亡布娃娃>().hp = 0;
        音效.Play();
        Destroy(o);
    }
}
