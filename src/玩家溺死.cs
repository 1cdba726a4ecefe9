using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering.PostProcessing;

/// <summary>
/// Turns on the underwater filter and drains oxygen while the player is inside the "海底" trigger;
/// otherwise it refills.
/// </summary>
public class 玩家溺死 : MonoBehaviour
{
    public PostProcessLayer 玩家滤镜;
    // Start is called before the first frame update
    public Slider 氧气;
    public float 时间;
    public bool 呼吸 = true;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (呼吸 == false)
        {
            玩家滤镜.enabled = true;
            // One Invoke at a time, so one is taken off every 时间 seconds whatever the frame rate.
            if (!IsInvoking("氧气减一"))
                Invoke("氧气减一", 时间);
        }
        
        if (呼吸)
        {
            玩家滤镜.enabled = false;
            if (!IsInvoking("氧气加一"))
                Invoke("氧气加一", 时间);
        }
        
    }
    private void LateUpdate()
    {
        // Oxygen at or below 1 kills the player through 玩家hp.
        if (氧气.value <= 1)
        {
            gameObject.GetComponent<玩家hp>().hp = 0;
        }
        else if (氧气.value >= 1000)
        {
            // Caps refill at 1000; the slider's own max may clamp it sooner.
            氧气.value = 1000;
        }
    }
    public void OnTriggerStay(Collider other)
    {
        if(other.gameObject.tag == "海底")
        {

            if (呼吸)
            {
                呼吸 = false;
            }
            

        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "海底")
        {

            if (!呼吸)
            {
                呼吸 = true;
            }
            
        }
    }
    public void 氧气减一()
    {
        氧气.value -= 1;
    }
    public void 氧气加一()
    {
        氧气.value += 1;
    }
}
