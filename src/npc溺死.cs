using UnityEngine;

public class npc溺死 : MonoBehaviour
{
    public float 时间;
    public float 氧气;

    // Start is called before the first frame update
    void Start()
    {

      
    }

    // Update is called once per frame
    void Update()
    {
        // At oxygen 1 or below, hp is forced to 0 every frame.
        if (氧气<=1)
        {
            gameObject.GetComponent<死亡布娃娃>().hp = 0;
        }
    }
    public void 氧气减一()
    {

        氧气--;

    }
    public void OnTriggerStay(Collider other)
    {
        if(other.gameObject.tag=="海底")
        {
            // One decrement is scheduled at a time: one every 时间 seconds inside a 海底 trigger.
            if (!IsInvoking("氧气减一"))
                Invoke("氧气减一",时间);
        }
    }

  
}
